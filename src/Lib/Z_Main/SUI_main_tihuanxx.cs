/*
 * Typed wrapper for main_tihuanxx in Z_Main: a panel with a c1 controller, five lists, a plain
 * GButton gk_ban_1, the main_button_01 and main_button_02 wrappers and a SUI_LevelAdButton.
 * SUI_main_main embeds it as m_main_tihuanxx.
 */
namespace Spy.Z_Main
{
	public class SUI_main_tihuanxx : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_main_ban_02;
		public FairyGUI.GList m_list_1;
		public FairyGUI.GList m_list_2;
		public FairyGUI.GList m_list_2_T;
		public FairyGUI.GList m_list_3;
		public FairyGUI.GList m_list_4;
		public FairyGUI.GButton m_gk_ban_1;
		public Spy.Z_Main.SUI_main_button_01 m_main_button_01;
		public Spy.Z_Main.SUI_main_button_02 m_main_button_02;
		public Spy.Z_Main.SUI_LevelAdButton m_adbutton;
		public const string URL = "ui://z5w1hlj1qodc11";

		public SUI_main_tihuanxx()
		{
		}

		public static SUI_main_tihuanxx CreateInstance()
		{
			return (SUI_main_tihuanxx)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_tihuanxx"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_main_ban_02 = (FairyGUI.GImage)(GetChild("main_ban_02"));
			m_list_1 = (FairyGUI.GList)(GetChild("list_1"));
			m_list_2 = (FairyGUI.GList)(GetChild("list_2"));
			m_list_2_T = (FairyGUI.GList)(GetChild("list_2_T"));
			m_list_3 = (FairyGUI.GList)(GetChild("list_3"));
			m_list_4 = (FairyGUI.GList)(GetChild("list_4"));
			// gk_ban_1 is cast only to the base GButton, so it needs no binding, unlike the three
			// typed buttons below, which each need their Z_MainBinder registration.
			m_gk_ban_1 = (FairyGUI.GButton)(GetChild("gk_ban_1"));
			m_main_button_01 = (Spy.Z_Main.SUI_main_button_01)(GetChild("main_button_01"));
			m_main_button_02 = (Spy.Z_Main.SUI_main_button_02)(GetChild("main_button_02"));
			m_adbutton = (Spy.Z_Main.SUI_LevelAdButton)(GetChild("adbutton"));
		}
	}
}
