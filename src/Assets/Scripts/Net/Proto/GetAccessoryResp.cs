/*
 * Reads the reply to collecting a mail attachment, in this order: value, mail id, JSON string,
 * then one byte.
 */
namespace ZENDENOR
{
    public class GetAccessoryResp : Resp
    {
        public bool status;
        public int value;
        public long emailid;
        public string jsonString;
        public bool isGetLife;
        public GetAccessoryResp() { }
        public override int GetProtocol()
        {
            return protocol_getaccessory;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            value = reader.ReadSInt32();
            // status is derived rather than read: any value above zero gives true, and 0 or -1
            // give false.
            status = value > 0 ? true : false;
            emailid = reader.ReadSInt64();

            jsonString = reader.ReadString16();
            // Only a byte equal to exactly 1 sets isGetLife.
            isGetLife = reader.ReadByte() == 1;
        }
    }
}
