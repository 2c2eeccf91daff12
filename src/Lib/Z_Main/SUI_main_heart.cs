/*
 * Typed wrapper for the main_heart component of Z_Main: a panel with a c_lifeTime controller,
 * several images, two embedded SUI_main_button_jia buttons each next to a text field, and a
 * lifeTime text field. SUI_main_main holds one as m_main_heart.
 */
namespace Spy.Z_Main
{
	public class SUI_main_heart : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c_lifeTime;
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_n1;
		public Spy.Z_Main.SUI_main_button_jia m_main_button_jia_01;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GImage m_n4;
		public Spy.Z_Main.SUI_main_button_jia m_main_button_jia_02;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GImage m_n7;
		public FairyGUI.GTextField m_lifeTime;
		public const string URL = "ui://z5w1hlj1hb0ml";

		public SUI_main_heart()
		{
		}

		public static SUI_main_heart CreateInstance()
		{
			return (SUI_main_heart)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_heart"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c_lifeTime = GetController("c_lifeTime");
			m_n0 = (FairyGUI.GImage)(GetChild("n0"));
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			// Both jia buttons are cast to SUI_main_button_jia, so that type must be bound before
			// this panel is built, and the parent screen in turn needs this type bound.
			m_main_button_jia_01 = (Spy.Z_Main.SUI_main_button_jia)(GetChild("main_button_jia_01"));
			m_font_01 = (FairyGUI.GTextField)(GetChild("font_01"));
			m_n4 = (FairyGUI.GImage)(GetChild("n4"));
			m_main_button_jia_02 = (Spy.Z_Main.SUI_main_button_jia)(GetChild("main_button_jia_02"));
			m_font_02 = (FairyGUI.GTextField)(GetChild("font_02"));
			m_n7 = (FairyGUI.GImage)(GetChild("n7"));
			m_lifeTime = (FairyGUI.GTextField)(GetChild("lifeTime"));
		}
	}
}
