/*
 * Protocol 268435536: the request sends nothing beyond its base, and the reply carries one integer
 * status.
 */
namespace ZENDENOR
{
    public class ViewVideoAwardReq : Request
    {
        public override int GetProtocol()
        {
            return 268435536;
        }
    }
    public class ViewVideoAwardResp : Resp
    {
        public int status;

        public override int GetProtocol()
        {
            return 268435536;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
        }
    }
}
