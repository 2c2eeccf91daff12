/*
 * Asks to collect one mail's attachment. After the base fields, the body is only the mail id as a
 * signed 64-bit value.
 */
namespace ZENDENOR
{
    public class GetAccessoryReq : Request
    {
        private long emailid;
        public GetAccessoryReq(long emailid)
        {
            this.emailid = emailid;
        }
        public override int GetProtocol()
        {
            return protocol_getaccessory;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(emailid);
        }
    }
}
