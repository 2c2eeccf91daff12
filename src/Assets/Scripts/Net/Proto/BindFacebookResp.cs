/*
 * Reads the bind reply: the base fields, then one status byte, with no other payload after it.
 */
namespace ZENDENOR
{
    public class BindFacebookResp : Resp
    {
        public byte status;
        public BindFacebookResp() { }

        public override int GetProtocol()
        {
            return 268435573;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadByte();
        }
    }
}
