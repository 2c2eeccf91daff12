/*
 * Requests the level ad award with no payload. Serialize adds nothing beyond the base Request
 * header.
 */
namespace ZENDENOR
{
    public class GetLevelAdsAwardReq : Request
    {
        public GetLevelAdsAwardReq()
        {
        }
        public override int GetProtocol()
        {
            return 268435577;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
