/*
 * Reads the delete reply with the same layout as the collect reply: a 32-bit status, then a 64-bit
 * level id, under the delete protocol number.
 */
namespace ZENDENOR
{
    public class DeleteCollectLevelResp : Resp
    {
        public int status;
        public long level_id;
        public DeleteCollectLevelResp() { }

        public override int GetProtocol()
        {
            return 268435523;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            status = reader.ReadSInt32();
            level_id = reader.ReadSInt64();
        }
    }
}
