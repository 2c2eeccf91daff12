/*
 * Request and response for protocol 268435538. The request writes seven fields after the base
 * Request fields. The response reads three integers and then an optional string. Both sides must
 * keep this exact field order and width.
 */
namespace ZENDENOR
{
    public class WroldLevelSettlementReq : Request
    {
        private int world_id;
        private int value;
        private string diskStatus;
        private int diamondStatus;
        private int addLife;
        private byte gachapon;
        private int gachapon_count;

        public WroldLevelSettlementReq(int world_id, int value, string diskStatus, int diamondStatus, int addLife, byte gachapon, int gachapon_count)
        {
            this.world_id = world_id;
            this.value = value;
            this.diskStatus = diskStatus;
            this.diamondStatus = diamondStatus;
            this.addLife = addLife;
            this.gachapon = gachapon;
            this.gachapon_count = gachapon_count;
        }

        public override int GetProtocol()
        {
            return 268435538;
        }

        /// <summary>
        /// Wire order: int, int, string, int, int, then one byte for gachapon, then an int.
        /// Changing a field's width, for example gachapon to int, shifts every field after it.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(world_id);
            writer.WriteSInt32(value);
            writer.WriteString16(diskStatus);
            writer.WriteSInt32(diamondStatus);
            writer.WriteSInt32(addLife);
            writer.WriteByte(gachapon);
            writer.WriteSInt32(gachapon_count);
        }
    }
    public class WorldLevelSettlementResp : Resp
    {
        public int world_id;
        public int value;
        public int perfect;
        public string jsonString;

        public override int GetProtocol()
        {
            return 268435538;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            world_id = reader.ReadSInt32();
            value = reader.ReadSInt32();
            perfect = reader.ReadSInt32();
            // Perfect is read whatever the value. The string follows only when value is not -1;
            // otherwise jsonString stays null.
            if (value != -1)
            {
                jsonString = reader.ReadString16();
            }
        }
    }
}
