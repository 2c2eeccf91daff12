/*
 * Sends an award claim as two signed 32-bit integers after the base header, award id first and
 * floor second. The reply returns only an award id.
 */
namespace ZENDENOR
{
    public class GetBabelAwardReq : Request
    {
        private int award_id;
        private int floor;
        public GetBabelAwardReq(int award_id, int floor)
        {
            this.award_id = award_id;
            this.floor = floor;
        }
        public override int GetProtocol()
        {
            return 268435555;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(award_id);
            writer.WriteSInt32(floor);
        }
    }
}
