/*
 * Typed wrapper for the main_button_back button of Z_Main, exposing its button controller and
 * images n1 and n2; SUI_main_main holds one as m_main_button_back.
 */
namespace Spy.Z_Main
{
	public class SUI_main_button_back : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://z5w1hlj1hb0mg";

		public SUI_main_button_back()
		{
		}

		public static SUI_main_button_back CreateInstance()
		{
			return (SUI_main_button_back)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_button_back"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Base construction builds the display list, so it has to come before the
			// GetController and GetChild calls.
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			m_n2 = (FairyGUI.GImage)(GetChild("n2"));
		}
	}
}
