/*
 * Heartbeat request under protocol 257 whose only payload is the single byte given to the
 * constructor.
 */
namespace ZENDENOR {
	public class NetHeartReq : Request {

		private byte data;

		public NetHeartReq (byte data)
		{
			this.data = data;
		}
		override public int GetProtocol ()
		{
			return 257;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			writer.WriteByte (data);
		}
	}
}
