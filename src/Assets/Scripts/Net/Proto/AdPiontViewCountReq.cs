/*
 * Builds a request carrying two single-byte values. Serialize writes the base header first, then
 * the two bytes in constructor order, and the matching response reuses the same protocol number.
 */
namespace ZENDENOR
{
    public class AdPiontViewCountReq : Request
    {
        private byte ad_piont;
        private byte ad_view;
        public AdPiontViewCountReq(byte ad_piont, byte ad_view)
        {
            this.ad_piont = ad_piont;
            this.ad_view = ad_view;
        }

        public override int GetProtocol()
        {
            return 268435575;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);

            writer.WriteByte(ad_piont);
            writer.WriteByte(ad_view);
        }
    }
}
