/*
 * Reads level id, praise and trample as three signed 32-bit integers in that order. Praise and
 * trample match the fields of StoryLevelData.
 */
namespace ZENDENOR
{
    public class GetStoryLevelDataResp : Resp
    {
        public int level_id;
        public int praise;
        public int trample;
        public GetStoryLevelDataResp() { }

        public override int GetProtocol()
        {
            return 268435558;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            level_id = reader.ReadSInt32();
            praise=reader.ReadSInt32();
            trample=reader.ReadSInt32();
        }
    }
}
