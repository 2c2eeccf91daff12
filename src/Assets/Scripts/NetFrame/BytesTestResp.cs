/*
 * Reply bound to protocol 268435459. Its body is only the protocol header, which Resp.Deserialize
 * reads.
 */
namespace ZENDENOR
{
    public class BytesTestResp : Resp
    {
        public override int GetProtocol()
        {
            return 268435459;
        }
    }
}
