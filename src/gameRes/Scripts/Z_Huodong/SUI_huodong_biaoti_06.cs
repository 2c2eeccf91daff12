/*
 * Typed wrapper for a Z_Huodong button. CreateInstance returns the item cast to this class, which
 * succeeds only after URL is registered as its extension.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_biaoti_06: GButton
	{
		public Controller m_button;
		public Controller m_c1;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public SUI_huodong_dian m_huodong_dian;
		public const string URL = "ui://u0fb2q4jfye510";

		public static SUI_huodong_biaoti_06 CreateInstance()
		{
			return (SUI_huodong_biaoti_06)UIPackage.CreateObject("Z_Huodong","huodong_biaoti_06");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GButton uses the controller named button for its visual states, and c1 is separate.
			// The children found after it are two images, two text fields and a nested
			// SUI_huodong_dian.
			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_huodong_dian = (SUI_huodong_dian)GetChild("huodong_dian");
		}
	}
}
