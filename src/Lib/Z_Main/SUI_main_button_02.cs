/*
 * Typed wrapper for main_button_02 in Z_Main, with the same children as main_button_01 (button
 * controller, n1, n2, font_01, font_02) under its own URL.
 */
namespace Spy.Z_Main
{
	public class SUI_main_button_02 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z5w1hlj1g5td1l";

		public SUI_main_button_02()
		{
		}

		public static SUI_main_button_02 CreateInstance()
		{
			// SUI_main_tihuanxx holds an instance of this type as main_button_02, so this binding
			// must also be in place before that panel is built.
			return (SUI_main_button_02)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_button_02"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			m_n2 = (FairyGUI.GImage)(GetChild("n2"));
			m_font_01 = (FairyGUI.GTextField)(GetChild("font_01"));
			m_font_02 = (FairyGUI.GTextField)(GetChild("font_02"));
		}
	}
}
