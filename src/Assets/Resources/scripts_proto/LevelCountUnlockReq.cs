/*
 * Level-count unlock request with no fields of its own; it shares its protocol number with
 * LevelCountUnlockResp.
 */
namespace ZENDENOR
{
	public class LevelCountUnlockReq : Request
	{
		public LevelCountUnlockReq ()
		{
		}

		override public int GetProtocol ()
		{
			return 268435553;
		}

		override public void Serialize (DataStream writer)
		{
			base.Serialize (writer);
		}
	}
}
