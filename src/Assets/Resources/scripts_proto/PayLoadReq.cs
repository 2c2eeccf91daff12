/*
 * Opens a payment order for a product. The constructor stamps the current time and derives
 * order_id from time, prodructId and LoginHttpInfo.uid through ConvertGenericBinary.To62;
 * Serialize then sends time and order_id.
 */
namespace ZENDENOR {
	public class PayLoadReq : Request {
		private long time;
		private string order_id;

		public PayLoadReq (int prodructId)
		{
			time = Timestamp.GetNowTimestamp (false);
			order_id = ConvertGenericBinary.To62 (time + prodructId + LoginHttpInfo.uid);
		}

		override public int GetProtocol ()
		{
			return 268435585;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			writer.WriteSInt64 (time);
			writer.WriteString16 (order_id);
		}
	}
}
