/*
 * Sends a level settlement: the base header, then level_id, value, the diskStatus string,
 * diamondStatus and addLife, in that order.
 */
namespace ZENDENOR
{
    public class BabelLevelSettlementReq : Request
    {
        private int level_id;
        private int value;
        private string diskStatus;
        private int diamondStatus;
        private int addLife;
        public BabelLevelSettlementReq(int level_id, int value, string diskStatus, int diamondStatus, int addLife)
        {
            this.level_id = level_id;
            this.value = value;
            this.diskStatus = diskStatus;
            this.diamondStatus = diamondStatus;
            this.addLife = addLife;
        }
        public override int GetProtocol()
        {
            return 268435544;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(level_id);
            writer.WriteSInt32(value);
            // The string sits between the integers, so the receiving side must read it third.
            // Reordering these writes changes the wire layout for every field after it.
            writer.WriteString16(diskStatus);
            writer.WriteSInt32(diamondStatus);
            writer.WriteSInt32(addLife);
        }
    }
}
