/*
 * Request and reply for EntryGame_P (256). The request appends LoginHttpInfo.uid as a 64-bit
 * integer after the base fields. The reply reads one length-prefixed UTF-8 string after the
 * protocol header.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 进入游戏：告诉服务器当前连接属于哪个玩家
    /// </summary>
    public class EntryGameReq : Request
    {
        public override int GetProtocol()
        {
            return EntryGame_P;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(LoginHttpInfo.uid);
        }
    }
    public class EntryGameResp : Resp
    {
        public string IP;

        public override int GetProtocol()
        {
            return EntryGame_P;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            IP = reader.ReadString16();
        }
    }
}
