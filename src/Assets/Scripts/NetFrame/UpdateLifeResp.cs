/*
 * Response for protocol 268435527; it adds no fields to what Resp reads.
 */
namespace ZENDENOR
{
    public class UpdateLifeResp : Resp
    {
        public override int GetProtocol()
        {
            return 268435527;
        }
    }
}
