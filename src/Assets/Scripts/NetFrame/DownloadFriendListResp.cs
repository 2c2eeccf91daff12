/*
 * Request and response pair for protocol 268435479. The request sends only the base header, and
 * the response carries the friend list as one JSON string for the caller to parse.
 */
namespace ZENDENOR
{
    public class DownloadFriendListReq : Request
    {
        public override int GetProtocol()
        {
            return 268435479;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
    public class DownloadFriendListResp : Resp
    {
        public string jsonString;

        public override int GetProtocol()
        {
            return 268435479;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            jsonString = reader.ReadString16();
        }
    }
}
