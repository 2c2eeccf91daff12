/*
 * Heartbeat reply matched to NetHeartReq by protocol number; it reads one byte after the base
 * fields into a private field.
 */
namespace ZENDENOR {
	public class NetHeartResp : Resp {

		private byte data;


		public NetHeartResp ()
		{

		}

		override public int GetProtocol ()
		{
			return 257;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			data = reader.ReadByte ();
		}
	}
}
