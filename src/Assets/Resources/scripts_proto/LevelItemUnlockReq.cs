/*
 * Asks to unlock one level item, writing item_id as a signed 32-bit integer after the base fields.
 */
namespace ZENDENOR
{
	public class LevelItemUnlockReq : Request
	{
		private int item_id;

		public LevelItemUnlockReq (int item_id)
		{
			this.item_id = item_id;
		}

		override public int GetProtocol ()
		{
			return 268435552;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			writer.WriteSInt32 (item_id);
		}
	}
}
