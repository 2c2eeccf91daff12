/*
 * Reads the notice reply as a single string after the base fields and keeps it as raw text.
 */
namespace ZENDENOR
{
    public class GetNoticeResp : Resp
    {
        public string json;
        public GetNoticeResp() { }
        public override int GetProtocol()
        {
            return 268435584;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            json = reader.ReadString16();
        }
    }
}
