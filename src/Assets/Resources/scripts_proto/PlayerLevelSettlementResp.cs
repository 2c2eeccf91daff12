/*
 * Reply to PlayerLevelSettlementReq: reads level_id, value and addLife, and marks isSuccess and
 * reads jsonString only when value is not -1.
 */
namespace ZENDENOR
{
	public class PlayerLevelSettlementResp : Resp
	{
		public long level_id;
		public int value;
		public int addLife;
		public string jsonString;
		public bool isSuccess = false;

		public PlayerLevelSettlementResp ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435543;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			level_id = reader.ReadSInt64 ();
			value = reader.ReadSInt32 ();
			addLife = reader.ReadSInt32 ();
			// With value -1, isSuccess stays false and jsonString stays null.
			if (value != -1) {
				isSuccess = true;
				jsonString = reader.ReadString16 ();
			}
		}
	}
}
