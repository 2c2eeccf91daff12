/*
 * Marks one mail as read by sending its id as a signed 64-bit value after the base fields.
 */
namespace ZENDENOR
{
    public class ReadEmailReq : Request
    {
        private long emailid;
        public ReadEmailReq(long emailid)
        {
            this.emailid = emailid;
        }
        public override int GetProtocol()
        {
            return protocol_ReadEmail;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(emailid);
        }
    }
}
