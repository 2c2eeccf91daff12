/*
 * Reads the collect reply with status first, as a 32-bit integer, and the level id after it as a
 * 64-bit integer, the same width as in the request.
 */
namespace ZENDENOR
{
    public class CollectLevelResp : Resp
    {
        public int status;
        public long level_id;
        public CollectLevelResp() { }

        public override int GetProtocol()
        {
            return 268435522;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            status = reader.ReadSInt32();
            level_id = reader.ReadSInt64();
        }
    }
}
