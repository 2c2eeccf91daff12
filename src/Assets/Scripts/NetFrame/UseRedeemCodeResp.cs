/*
 * Sends a string for protocol 268435572 and reads the integer reply as a UseRedeemStatus value.
 */
namespace ZENDENOR
{
    /// <summary>
    /// With default numbering, failed is 0 and the members count up to redeem_null at 5; the
    /// server's integers map onto that order.
    /// </summary>
    public enum UseRedeemStatus
    {
        failed,
        successed,
        redeem_used,
        redeem_overdue,
        used_thistype,
        redeem_null,
    }
    public class UseRedeemCodeReq : Request
    {
        private string redeem;

        public UseRedeemCodeReq(string redeem)
        {
            this.redeem = redeem;
        }

        public override int GetProtocol()
        {
            return 268435572;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(redeem);
        }
    }
    public class UseRedeemCodeResp : Resp
    {
        public UseRedeemStatus status;

        public override int GetProtocol()
        {
            return 268435572;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // A C# enum cast does not check its range, so an integer outside 0–5 yields an unnamed
            // status value.
            status = (UseRedeemStatus)reader.ReadSInt32();
        }
    }
}
