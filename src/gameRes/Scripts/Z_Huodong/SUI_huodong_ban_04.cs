/*
 * Typed wrapper for a Z_Huodong component. After base construction, ConstructFromXML stores an
 * image, a nested SUI_huodong_button_10 and a text field. CreateInstance's cast relies on URL
 * being registered as this class's extension.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_ban_04: GComponent
	{
		public GImage m_n0;
		public SUI_huodong_button_10 m_huodong_button_10;
		public GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jqnweaj";

		public static SUI_huodong_ban_04 CreateInstance()
		{
			return (SUI_huodong_ban_04)UIPackage.CreateObject("Z_Huodong","huodong_ban_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_huodong_button_10 = (SUI_huodong_button_10)GetChild("huodong_button_10");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
