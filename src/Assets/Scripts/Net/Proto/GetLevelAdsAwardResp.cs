/*
 * Reads one byte after the base fields. isSuccess is true only when that byte equals 1, so 0 and 2
 * both read as false.
 */
namespace ZENDENOR
{
	public class GetLevelAdsAwardResp : Resp
	{
		public bool isSuccess;
		public GetLevelAdsAwardResp() { }

		public override int GetProtocol()
		{
			return 268435577;
		}
		public override void Deserialize(DataStream reader)
		{
			base.Deserialize(reader);
			isSuccess = reader.ReadByte() == 1;
		}
	}
}
