/*
 * Request and response for protocol 268435525. The request writes its five fields after whatever
 * the base Request writes. The response reads two integers and then, depending on the second, a
 * string. Sender and reader must keep exactly this field order.
 */
namespace ZENDENOR
{
    public class UpdateLivenessReq : Request
    {
        private int recommand_id;
        private int value;
        private string diskStatus;
        private int diamondStatus;
        private int addLife;

        public UpdateLivenessReq(int recommand_id, int value, string diskStatus, int diamondStatus, int addLife)
        {
            this.recommand_id = recommand_id;
            this.value = value;
            this.diskStatus = diskStatus;
            this.diamondStatus = diamondStatus;
            this.addLife = addLife;
        }

        public override int GetProtocol()
        {
            return 268435525;
        }

        /// <summary>
        /// The order here is the wire order: two ints, a string, then two ints. Reordering or
        /// dropping a write shifts every later field for the reader.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(recommand_id);
            writer.WriteSInt32(value);
            writer.WriteString16(diskStatus);
            writer.WriteSInt32(diamondStatus);
            writer.WriteSInt32(addLife);
        }
    }
    public class UpdateLivenessResp : Resp
    {
        public int recommand_id;
        public int value;
        public string jsonString;

        public override int GetProtocol()
        {
            return 268435525;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            recommand_id = reader.ReadSInt32();
            value = reader.ReadSInt32();
            // A value of -1 means no string follows, so jsonString keeps its default of null;
            // callers must check before parsing it.
            if (value != -1)
            {
                jsonString = reader.ReadString16();
            }
        }
    }
}
