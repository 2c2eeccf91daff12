/*
 * Reads the list reply as one string and turns an empty string into null, so callers need to test
 * only for null.
 */
namespace ZENDENOR
{
    public class GetRandLevelListResp : Resp
    {
        public string jsonString;

        public GetRandLevelListResp() { }

        public override int GetProtocol()
        {
            return 268435521;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            jsonString = reader.ReadString16();

            if (jsonString == string.Empty)
            {
                jsonString = null;
            }
        }
    }
}
