/*
 * Typed wrapper for player_ban_001 in the Z_Player package, a component that embeds a
 * SUI_player_ban_tishi child and a SUI_player_ban_hero child and exposes them as fields.
 */
namespace Spy.Z_Player
{
	public class SUI_player_ban_001 : FairyGUI.GComponent
	{
		public Spy.Z_Player.SUI_player_ban_tishi m_player_ban_tishi;
		public Spy.Z_Player.SUI_player_ban_hero m_player_ban_hero;
		public const string URL = "ui://z97dadw3j16ol";

		public SUI_player_ban_001()
		{
		}

		public static SUI_player_ban_001 CreateInstance()
		{
			return (SUI_player_ban_001)(FairyGUI.UIPackage.CreateObject("Z_Player", "player_ban_001"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// These casts need both Z_Player types registered for their URLs before this component
			// is created.
			m_player_ban_tishi = (Spy.Z_Player.SUI_player_ban_tishi)(GetChild("player_ban_tishi"));
			m_player_ban_hero = (Spy.Z_Player.SUI_player_ban_hero)(GetChild("player_ban_hero"));
		}
	}
}
