/*
 * Typed wrapper for player_ban_hero in Z_Player, exposing an image n0, a text field font_13 and a
 * list list_01; SUI_player_ban_001 embeds one as player_ban_hero.
 */
namespace Spy.Z_Player
{
	public class SUI_player_ban_hero : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_13;
		public FairyGUI.GList m_list_01;
		public const string URL = "ui://z97dadw3j16ok";

		public SUI_player_ban_hero()
		{
		}

		public static SUI_player_ban_hero CreateInstance()
		{
			return (SUI_player_ban_hero)(FairyGUI.UIPackage.CreateObject("Z_Player", "player_ban_hero"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GImage)(GetChild("n0"));
			m_font_13 = (FairyGUI.GTextField)(GetChild("font_13"));
			m_list_01 = (FairyGUI.GList)(GetChild("list_01"));
		}
	}
}
