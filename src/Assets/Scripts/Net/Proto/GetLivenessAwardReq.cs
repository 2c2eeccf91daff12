/*
 * Requests the liveness award with an empty body, writing only the base header under its protocol
 * number.
 */
namespace ZENDENOR
{
    public class GetLivenessAwardReq : Request
    {
        public GetLivenessAwardReq()
        {
        }
        public override int GetProtocol()
        {
            return 268435539;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
