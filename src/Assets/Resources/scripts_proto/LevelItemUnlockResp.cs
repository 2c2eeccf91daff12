/*
 * Reply to LevelItemUnlockReq: reads item_id and then status, both signed 32-bit, after the base
 * fields.
 */
namespace ZENDENOR
{
	public class LevelItemUnlockResp : Resp
	{
		public int item_id;
		public int status;

		public LevelItemUnlockResp ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435552;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			item_id = reader.ReadSInt32 ();
			status = reader.ReadSInt32 ();
		}
	}
}
