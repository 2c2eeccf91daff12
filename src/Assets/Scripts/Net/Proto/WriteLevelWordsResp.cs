/*
 * Reads the reply to the level words request as one signed 32-bit status after the base fields.
 */
namespace ZENDENOR
{
    public class WriteLevelWordsResp : Resp
    {
        public int status;

        public WriteLevelWordsResp() { }

        public override int GetProtocol()
        {
            return 268435489;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            status = reader.ReadSInt32();
        }
    }
}
