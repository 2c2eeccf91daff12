/*
 * Asks for one story level's data by sending its id as a signed 32-bit integer. The reply returns
 * praise and trample counts.
 */
namespace ZENDENOR
{
    public class GetStoryLevelDataReq : Request
    {
        private int level_id;
        public GetStoryLevelDataReq(int level_id)
        {
            this.level_id = level_id;
        }
        public override int GetProtocol()
        {
            return 268435558;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(level_id);
        }
    }
}
