/*
 * Protocol 268435541 pair. The request carries only the base fields, and the reply reads a single
 * 32-bit worldlevel_unlock after the header.
 */
namespace ZENDENOR
{
    public class UnlockWorldLevelReq : Request
    {
        public override int GetProtocol()
        {
            return 268435541;
        }
    }
    public class UnlockWorldLevelResp : Resp
    {
        public int worldlevel_unlock;

        public override int GetProtocol()
        {
            return 268435541;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            worldlevel_unlock = reader.ReadSInt32();
        }
    }
}
