/*
 * Reads the liveness reply as two signed 32-bit integers after the base fields, status first and
 * then recommandlevel_award. GameData keeps a static field of the same name.
 */
namespace ZENDENOR
{
    public class GetLivenessAwardResp : Resp
    {
        public int status;
        public int recommandlevel_award;
        public int count;
        public GetLivenessAwardResp() { }

        public override int GetProtocol()
        {
            return 268435539;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            recommandlevel_award = reader.ReadSInt32();
        }
    }
}
