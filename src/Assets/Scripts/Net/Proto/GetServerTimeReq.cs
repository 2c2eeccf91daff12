/*
 * Asks for the server time. The body is only what the base Serialize writes.
 */
namespace ZENDENOR
{
    public class GetServerTimeReq : Request
    {
        public GetServerTimeReq()
        {
        }
        public override int GetProtocol()
        {
            return protocol_getservertime;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
