/*
 * Sends one string id after the base header under the protocol number shared with
 * BindFacebookResp, which answers with a single status byte.
 */
namespace ZENDENOR
{
    public class BindFacebookReq : Request
    {
        private string fb_id;
        public BindFacebookReq(string fb_id)
        {
            this.fb_id = fb_id;
        }
        public override int GetProtocol()
        {
            return 268435573;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(fb_id);
        }
    }
}
