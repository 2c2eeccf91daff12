/*
 * Reads a chat reply as a string followed by a signed 64-bit time stamp. The string must be read
 * first because it comes first on the wire.
 */
namespace ZENDENOR
{
    public class WorldChatResp : Resp
    {
        public string jsonString;
        public long timeStamp;
        public WorldChatResp() { }

        public override int GetProtocol()
        {
            return 268435488;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            jsonString = reader.ReadString16();
            timeStamp = reader.ReadSInt64();
        }
    }
}
