/*
 * Responds to a recall: Serialize writes source_id as a signed 64-bit integer, then source_name
 * and nickname with WriteString16, in that order after the base fields.
 */
namespace ZENDENOR
{
	public class RespondRecallReq : Request
	{
		private long source_id;
		private string source_name;
		private string nickname;

		public RespondRecallReq (long source_id, string source_name, string nickname)
		{
			this.source_id = source_id;
			this.source_name = source_name;
			this.nickname = nickname;
		}

		override public int GetProtocol ()
		{
			return 268435560;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
			writer.WriteSInt64 (source_id);
			writer.WriteString16 (source_name);
			writer.WriteString16 (nickname);
		}
	}
}
