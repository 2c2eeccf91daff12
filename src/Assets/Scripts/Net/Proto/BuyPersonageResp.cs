/*
 * Reads the buy reply as two signed 32-bit integers, chapter id first and status second. Swapping
 * the reads would mix up the two values.
 */
namespace ZENDENOR
{
    public class BuyPersonageResp : Resp
    {
        public int chapter_id;
        public int status;
        public BuyPersonageResp() { }

        public override int GetProtocol()
        {
            return 268435545;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            chapter_id = reader.ReadSInt32();
            status = reader.ReadSInt32();
        }
    }
}
