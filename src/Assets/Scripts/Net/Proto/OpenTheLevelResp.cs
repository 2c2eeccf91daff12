/*
 * Reads the reply to opening a level: a status, then a record string.
 */
namespace ZENDENOR
{
    public class OpenTheLevelResp : Resp
    {
        public int status;
        public string record;
        public OpenTheLevelResp() { }
        public override int GetProtocol()
        {
            return protocol_openthelevel;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            // The record is read only when status is exactly 1; otherwise it stays null and
            // nothing more is consumed.
            if (status == 1)
            {
                record = reader.ReadString16();
            }
        }
    }
}
