/*
 * Reads the removal reply: a status, a record string only when the status is 1, then the level id.
 */
namespace ZENDENOR
{
    public class RemoveLocalLevelResp : Resp
    {
        public int status;
        public long level_id;
        public string record;
        public RemoveLocalLevelResp() { }
        public override int GetProtocol()
        {
            return protocol_removelocallevel;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            if (status == 1)
            {
                record = reader.ReadString16();
            }
            // The level id is read last, so where it sits in the stream depends on the status.
            // Reading it before the optional record would misalign every later read.
            level_id = reader.ReadSInt64();
        }
    }
}
