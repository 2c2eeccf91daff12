/*
 * Sends a 64-bit id for protocol 268435570 and reads back an integer status.
 */
namespace ZENDENOR
{
    public class UseInviteCodeReq : Request
    {
        private long invite_uid;

        public UseInviteCodeReq(long invite_uid)
        {
            this.invite_uid = invite_uid;
        }

        public override int GetProtocol()
        {
            return 268435570;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            // The id is written as a signed 64-bit value, matching its long type.
            writer.WriteSInt64(invite_uid);
        }
    }
    public class UseInviteCodeResp : Resp
    {
        public int status;

        public override int GetProtocol()
        {
            return 268435570;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
        }
    }
}
