/*
 * Reads the award reply: a single signed 32-bit award id after the base fields, with no separate
 * status value.
 */
namespace ZENDENOR
{
    public class GetBabelAwardResp : Resp
    {
        public int award_id;
        public GetBabelAwardResp() { }

        public override int GetProtocol()
        {
            return 268435555;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            award_id = reader.ReadSInt32();
        }
    }

}
