/*
 * Sends one chat message as a string after the base header. The reply returns a string together
 * with a 64-bit time stamp.
 */
namespace ZENDENOR
{
    public class WorldChatReq : Request
    {
        public string jsonString;
        public WorldChatReq(string jsonString)
        {
            this.jsonString = jsonString;
        }
        public override int GetProtocol()
        {
            return 268435488;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(jsonString);
        }
    }
}
