/*
 * Reply paired with LevelCountUnlockReq by protocol number; after the base fields it reads one
 * signed 32-bit status.
 */
namespace ZENDENOR
{
	public class LevelCountUnlockResp : Resp
	{
		public int status;

		public LevelCountUnlockResp ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435553;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			status = reader.ReadSInt32 ();
		}
	}
}
