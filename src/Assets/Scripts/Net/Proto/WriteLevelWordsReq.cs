/*
 * Sends level words as a single string after the base header. The reply carries only a signed
 * 32-bit status.
 */
namespace ZENDENOR
{
    public class WriteLevelWordsReq : Request
    {
        private string jsonString;
        public WriteLevelWordsReq(string jsonString)
        {
            this.jsonString = jsonString;
        }

        public override int GetProtocol()
        {
            return 268435489;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);

            writer.WriteString16(jsonString);
        }
    }
}
