/*
 * Reads the activity status as one string after the base fields. The string is kept as raw text
 * and not parsed in this class.
 */
namespace ZENDENOR
{
    public class GetActivityStatusResp : Resp
    {
        public string status;
        public GetActivityStatusResp() { }

        public override int GetProtocol()
        {
            return 268435571;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadString16();
        }
    }
}
