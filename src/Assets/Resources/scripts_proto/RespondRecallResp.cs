/*
 * Reply to RespondRecallReq, sharing its protocol number; it reads a single signed 32-bit status
 * after the base fields.
 */
namespace ZENDENOR
{
	public class RespondRecallResp : Resp
	{
		public int status;

		public RespondRecallResp ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435560;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			status = reader.ReadSInt32 ();
		}
	}
}
