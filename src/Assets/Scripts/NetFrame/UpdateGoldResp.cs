/*
 * Protocol 268435526 pair. The request writes a 32-bit value and one goldType byte, and the reply
 * reads isSuccess and goldType as single bytes. UpdateGoleType has no named members, so any
 * purpose code has to be cast from a number.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 扣除钻石的用途
    /// </summary>
    public enum UpdateGoleType : byte
    {
    }
    public class UpdateGoldReq : Request
    {
        private int value;
        private byte goldType;

        /// <summary>
        /// goldType keeps its default of 0, so this sends the same bytes as the two-argument
        /// constructor given (UpdateGoleType)0.
        /// </summary>
        public UpdateGoldReq(int value)
        {
            this.value = value;
        }

        public UpdateGoldReq(int value, UpdateGoleType goldType)
        {
            this.value = value;
            this.goldType = (byte)goldType;
        }

        public override int GetProtocol()
        {
            return 268435526;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(value);
            writer.WriteByte(goldType);
        }
    }
    public class UpdateGoldResp : Resp
    {
        public byte isSuccess;
        public byte goldType;

        public override int GetProtocol()
        {
            return 268435526;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            isSuccess = reader.ReadByte();
            goldType = reader.ReadByte();
        }
    }
}
