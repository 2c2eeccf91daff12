/*
 * Typed wrapper for the main_hongdou component of Z_Main: one image n0 and one text field font_01,
 * embedded in the down, email and wanjia buttons.
 */
namespace Spy.Z_Main
{
	public class SUI_main_hongdou : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_01;
		public const string URL = "ui://z5w1hlj1hb0mk";

		public SUI_main_hongdou()
		{
		}

		public static SUI_main_hongdou CreateInstance()
		{
			return (SUI_main_hongdou)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_hongdou"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GImage)(GetChild("n0"));
			m_font_01 = (FairyGUI.GTextField)(GetChild("font_01"));
		}
	}
}
