/*
 * Typed wrapper for main_button_jia in Z_Main, with a button controller and images n1 and n2;
 * SUI_main_heart embeds two of these, as main_button_jia_01 and main_button_jia_02.
 */
namespace Spy.Z_Main
{
	public class SUI_main_button_jia : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://z5w1hlj1hb0mi";

		public SUI_main_button_jia()
		{
		}

		public static SUI_main_button_jia CreateInstance()
		{
			return (SUI_main_button_jia)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_button_jia"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			m_n2 = (FairyGUI.GImage)(GetChild("n2"));
		}
	}
}
