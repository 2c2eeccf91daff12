/*
 * Asks for activity status with an empty body: only the base Request header goes out, on this
 * protocol number.
 */
namespace ZENDENOR
{
    public class GetActivityStatusReq : Request
    {
        public GetActivityStatusReq()
        {
        }
        public override int GetProtocol()
        {
            return 268435571;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
