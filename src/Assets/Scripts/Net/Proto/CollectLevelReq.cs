/*
 * Sends one level id after the base header. Here the id is a signed 64-bit integer, not the 32-bit
 * ids used by the story level and settlement requests.
 */
namespace ZENDENOR
{
    public class CollectLevelReq : Request
    {
        private long level_id;
        public CollectLevelReq(long level_id)
        {
            this.level_id = level_id;
        }

        public override int GetProtocol()
        {
            return 268435522;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(level_id);
        }
    }
}
