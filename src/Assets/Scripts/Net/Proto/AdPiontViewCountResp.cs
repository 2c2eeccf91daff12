/*
 * Reads the reply to the two-byte request: after the base fields comes a single status byte, under
 * the same protocol number as the request.
 */
namespace ZENDENOR
{
    public class AdPiontViewCountResp : Resp
    {
        public byte status;

        public AdPiontViewCountResp() { }

        public override int GetProtocol()
        {
            return 268435575;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            status = reader.ReadByte();
        }
    }
}
