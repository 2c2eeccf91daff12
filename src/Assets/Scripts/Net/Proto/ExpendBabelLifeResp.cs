/*
 * Reads the reply to the payload-free life request as the base fields followed by one signed
 * 32-bit status.
 */
namespace ZENDENOR
{
    public class ExpendBabelLifeResp : Resp
    {
        public int status;
        public ExpendBabelLifeResp() { }

        public override int GetProtocol()
        {
            return 268435554;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
        }
    }
}
