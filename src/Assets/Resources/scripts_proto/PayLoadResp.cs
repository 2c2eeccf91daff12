/*
 * Reply to PayLoadReq: the first string is parsed as a JSON string array whose first element
 * becomes data, and only then are order_id and time read.
 */
using System.Collections.Generic;
using LitJson;

namespace ZENDENOR {
	public class PayLoadResp : Resp {

		public string data;
		public string order_id;
		public long time;

		public PayLoadResp ()
		{

		}

		override public int GetProtocol ()
		{
			return 268435585;
		}

		override public void Deserialize (DataStream reader)
		{
			base.Deserialize (reader);
			string testString = reader.ReadString16 ();
			try {
				data = JsonMapper.ToObject<List<string>> (testString) [0];
				order_id = reader.ReadString16 ();
				time = reader.ReadSInt64 ();
			} catch {
				// Bad JSON or an empty array lands here, leaving order_id and time unread at their
				// defaults.
				data = "-1";
			}
		}
	}
}
