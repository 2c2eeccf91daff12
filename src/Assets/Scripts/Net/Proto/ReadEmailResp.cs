/*
 * Reads whether marking a mail as read worked, and for which mail id.
 */
namespace ZENDENOR
{
    public class ReadEmailResp : Resp
    {
        public bool status;
        public long emailid;
        public ReadEmailResp() { }
        public override int GetProtocol()
        {
            return protocol_ReadEmail;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            // Only a status of exactly 1 becomes true; 0, 2 or negative values give false.
            status = reader.ReadSInt32() == 1? true:false;
            emailid = reader.ReadSInt64();
        }
    }
}
