/*
 * Reply to OperateStoryLevelReq, reading status, level_id and type in that order.
 */
namespace ZENDENOR
{
	public class OperateStoryLevelResp : Resp
	{
		public bool status;
		public int level_id;
		public short type;

		public OperateStoryLevelResp ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435557;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			// True only for 1; 0 or 2 both give false.
			status = reader.ReadSInt16 () == 1;
			level_id = reader.ReadSInt32 ();
			type = reader.ReadSInt16 ();
		}
	}
}
