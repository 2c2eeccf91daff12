/*
 * Requests the login award for a day count, writing days as a signed 32-bit integer after the base
 * fields.
 */
namespace ZENDENOR {
	public class LoginAwardReq : Request {

		private int days;

		public LoginAwardReq (int days)
		{
			this.days = days;
		}

		override public int GetProtocol ()
		{
			return 268435529;
		}

		override public void Serialize (DataStream writer){
			base.Serialize (writer);
			writer.WriteSInt32 (days);
		}
	}
}
