/*
 * Protocol 268435559 pair. The request writes level_id as a 64-bit integer, unlike the 32-bit
 * level_id of StoryLevelSettlementReq, and then the 32-bit time. The reply reads a 32-bit status
 * and a length-prefixed fastest_data string.
 */
namespace ZENDENOR
{
    public class UpdateLevelFastestDataReq : Request
    {
        private long level_id;
        private int time;

        public UpdateLevelFastestDataReq(long level_id, int time)
        {
            this.level_id = level_id;
            this.time = time;
        }

        public override int GetProtocol()
        {
            return 268435559;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(level_id);
            writer.WriteSInt32(time);
        }
    }
    public class UpdateLevelFastestDataResp : Resp
    {
        public int status;
        public string fastest_data;

        public override int GetProtocol()
        {
            return 268435559;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            // This string is read whatever the status, so every reply must include it.
            fastest_data = reader.ReadString16();
        }
    }
}
