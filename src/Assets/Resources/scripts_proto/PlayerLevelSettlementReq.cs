/*
 * Reports a finished level to the server, carrying the five constructor values unchanged.
 */
namespace ZENDENOR
{
	public class PlayerLevelSettlementReq : Request
	{
		private long level_id;
		private int value;
		private string diskStatus;
		private int diamondStatus;
		private int addLife;

		public PlayerLevelSettlementReq (long level_id, int  value, string diskStatus, int diamondStatus, int addLife)
		{
			this.level_id = level_id;
			this.value = value;
			this.diskStatus = diskStatus;
			this.diamondStatus = diamondStatus;
			this.addLife = addLife;
		}

		override public int GetProtocol ()
		{
			return 268435543;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			// The wire order is level_id as signed 64-bit, value as 32-bit, diskStatus through
			// WriteString16, then diamondStatus and addLife as 32-bit; the reader depends on this
			// order.
			writer.WriteSInt64 (level_id);
			writer.WriteSInt32 (value);
			writer.WriteString16 (diskStatus);
			writer.WriteSInt32 (diamondStatus);
			writer.WriteSInt32 (addLife);
		}
	}
}
