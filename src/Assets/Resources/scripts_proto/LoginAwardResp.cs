/*
 * Reply to LoginAwardReq, sharing its protocol number: reads status and then time, each a signed
 * 32-bit integer, after the base fields.
 */
namespace ZENDENOR {
	public class LoginAwardResp : Resp {

		public int status;
		public int time;

		public LoginAwardResp ()
		{

		}

		override public int GetProtocol ()
		{
			return 268435529;
		}

		override public void Deserialize (DataStream reader){
			base.Deserialize (reader);
			status = reader.ReadSInt32 ();
			time = reader.ReadSInt32 ();
		}
	}
}
