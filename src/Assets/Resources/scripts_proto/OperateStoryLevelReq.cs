/*
 * Sends an operation on a story level: Serialize writes level_id as signed 32-bit and then type as
 * signed 16-bit, after the base fields.
 */
namespace ZENDENOR
{
	public class OperateStoryLevelReq : Request
	{
		private int level_id;
		private short type;

		public OperateStoryLevelReq (int level_id, short type)
		{
			this.level_id = level_id;
			this.type = type;
		}

		override public int GetProtocol ()
		{
			return 268435557;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			writer.WriteSInt32 (level_id);
			writer.WriteSInt16 (type);
		}
	}
}
