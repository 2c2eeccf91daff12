/*
 * Sends a buy request holding only the chapter id as a signed 32-bit integer after the base
 * header. The reply carries a chapter id and a status.
 */
namespace ZENDENOR
{
    public class BuyPersonageReq : Request
    {
        private int chapter_id;
        public BuyPersonageReq(int chapter_id)
        {
            this.chapter_id = chapter_id;
        }
        public override int GetProtocol()
        {
            return 268435545;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(chapter_id);
        }
    }
}
