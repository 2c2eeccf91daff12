/*
 * Typed wrapper for player_ban_hero_1 in Z_Player: a c1 controller, two images, a zzq_hero loader,
 * three typed player buttons and a font_02 text field, all fetched by name once base construction
 * has built the children.
 */
namespace Spy.Z_Player
{
	public class SUI_player_ban_hero_1 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n7;
		public FairyGUI.GImage m_player_ban_00;
		public FairyGUI.GLoader m_zzq_hero;
		public Spy.Z_Player.SUI_player_button_01 m_player_button_01;
		public Spy.Z_Player.SUI_player_button_02 m_player_button_02;
		public Spy.Z_Player.SUI_player_button_03 m_player_button_03;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z97dadw3j16of";

		public SUI_player_ban_hero_1()
		{
		}

		public static SUI_player_ban_hero_1 CreateInstance()
		{
			return (SUI_player_ban_hero_1)(FairyGUI.UIPackage.CreateObject("Z_Player", "player_ban_hero_1"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n7 = (FairyGUI.GImage)(GetChild("n7"));
			m_player_ban_00 = (FairyGUI.GImage)(GetChild("player_ban_00"));
			m_zzq_hero = (FairyGUI.GLoader)(GetChild("zzq_hero"));
			// The three button casts need SUI_player_button_01, _02 and _03 registered for their
			// URLs beforehand; a plain GButton in their place would make each cast throw.
			m_player_button_01 = (Spy.Z_Player.SUI_player_button_01)(GetChild("player_button_01"));
			m_player_button_02 = (Spy.Z_Player.SUI_player_button_02)(GetChild("player_button_02"));
			m_player_button_03 = (Spy.Z_Player.SUI_player_button_03)(GetChild("player_button_03"));
			m_font_02 = (FairyGUI.GTextField)(GetChild("font_02"));
		}
	}
}
