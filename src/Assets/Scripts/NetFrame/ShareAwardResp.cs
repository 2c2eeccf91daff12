/*
 * Protocol 268435537 pair. The request adds nothing to the base fields, and the reply reads one
 * 32-bit status after the header.
 */
namespace ZENDENOR
{
    public class ShareAwardReq : Request
    {
        public override int GetProtocol()
        {
            return 268435537;
        }
    }
    public class ShareAwardResp : Resp
    {
        public int status;

        public override int GetProtocol()
        {
            return 268435537;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
        }
    }
}
