/*
 * Protocol 268435542 pair. The request writes level_id, value, the diskStatus string,
 * diamondStatus, addLife, one gachapon byte and gachapon_count, in that order. The reply reads
 * level_id, value and prefect, and reads jsonString only when value is not -1.
 */
namespace ZENDENOR
{
    public class StoryLevelSettlementReq : Request
    {
        private int level_id;
        private int value;
        private string diskStatus;
        private int diamondStatus;
        private int addLife;
        private byte gachapon;
        private int gachapon_count;

        public StoryLevelSettlementReq(int level_id, int value, string diskStatus, int diamondStatus, int addLife, byte gachapon, int gachapon_count)
        {
            this.level_id = level_id;
            this.value = value;
            this.diskStatus = diskStatus;
            this.diamondStatus = diamondStatus;
            this.addLife = addLife;
            this.gachapon = gachapon;
            this.gachapon_count = gachapon_count;
        }

        public override int GetProtocol()
        {
            return 268435542;
        }

        /// <summary>
        /// Only gachapon is a single byte and the other numbers are 32-bit, so reordering or
        /// retyping a field shifts every later one on the wire.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(level_id);
            writer.WriteSInt32(value);
            writer.WriteString16(diskStatus);
            writer.WriteSInt32(diamondStatus);
            writer.WriteSInt32(addLife);
            writer.WriteByte(gachapon);
            writer.WriteSInt32(gachapon_count);
        }
    }
    public class StoryLevelSettlementResp : Resp
    {
        public int level_id;
        public int value;
        public int prefect;
        public string jsonString;

        public override int GetProtocol()
        {
            return 268435542;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            level_id = reader.ReadSInt32();
            value = reader.ReadSInt32();
            prefect = reader.ReadSInt32();
            // With value -1 the reply ends after prefect and jsonString stays null. Any other
            // value, 0 included, expects a length-prefixed string next.
            if (value != -1)
            {
                jsonString = reader.ReadString16();
            }
        }
    }
}
