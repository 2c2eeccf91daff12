/*
 * Sends an empty-bodied share request: only the base Request header is written, under the share
 * protocol number.
 */
namespace ZENDENOR
{
    public class FacebookShareReq : Request
    {
        public FacebookShareReq()
        {
        }
        public override int GetProtocol()
        {
            return 268435574;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
