/*
 * Reads the server's current timestamp in seconds after the base fields.
 */
namespace ZENDENOR
{
    public class GetServerTimeResp : Resp
    {
        public long serverTimeStamp;//服务器当前秒级时间戳
        public GetServerTimeResp() { }
        public override int GetProtocol()
        {
            return protocol_getservertime;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            try
            {
                // A failed read is swallowed, which leaves serverTimeStamp at 0.
                serverTimeStamp = reader.ReadSInt64();
            }
            catch
            {

            }
        }
    }
}
