/*
 * Reads role activity data as one string after the base fields. jsonString starts empty and is
 * replaced by whatever the reader returns.
 */
namespace ZENDENOR
{
    public class GetRoleActivityDataResp : Resp
    {
        public string jsonString = string.Empty;
        public GetRoleActivityDataResp() { }

        public override int GetProtocol()
        {
            return 268435524;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);

            jsonString = reader.ReadString16();
        }
    }


}
