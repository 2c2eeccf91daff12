/*
 * Sends a request with no payload of its own. Serialize writes only what the base Request writes.
 */
namespace ZENDENOR
{
    public class ExpendBabelLifeReq : Request
    {
        public ExpendBabelLifeReq()
        {
        }
        public override int GetProtocol()
        {
            return 268435554;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
