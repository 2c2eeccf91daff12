/*
 * Reads the share reply as a single status byte after the base fields, the same shape as the bind
 * reply.
 */
namespace ZENDENOR
{
    public class FacebookShareResp : Resp
    {
        public byte status;

        public FacebookShareResp() { }

        public override int GetProtocol()
        {
            return 268435574;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadByte();
        }
    }
}
