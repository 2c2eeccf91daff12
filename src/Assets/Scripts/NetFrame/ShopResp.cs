/*
 * Protocol 268435528 pair. After the base fields, the request writes a 64-bit ts, a 32-bit count,
 * token and purchase_token as length-prefixed UTF-8 strings, and one pay_type byte. The reply
 * reads status and then goods_id, both as 32-bit integers.
 */
namespace ZENDENOR
{
    public class ShopReq : Request
    {
        private long ts;
        private int count;
        private string token;
        private string purchase_token;
        private byte pay_type;

        public ShopReq(long ts, int count, string token, string purchase_token, byte pay_type)
        {
            this.ts = ts;
            this.count = count;
            this.token = token;
            this.purchase_token = purchase_token;
            this.pay_type = pay_type;
        }

        public override int GetProtocol()
        {
            return 268435528;
        }

        /// <summary>
        /// Fields carry no tags, so this writing order is the wire format. A null token or
        /// purchase_token goes out as an empty string.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(ts);
            writer.WriteSInt32(count);
            writer.WriteString16(token);
            writer.WriteString16(purchase_token);
            writer.WriteByte(pay_type);
        }
    }
    public class ShopResp : Resp
    {
        public int status;
        public int goods_id;

        public override int GetProtocol()
        {
            return 268435528;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            goods_id = reader.ReadSInt32();
        }
    }
}
