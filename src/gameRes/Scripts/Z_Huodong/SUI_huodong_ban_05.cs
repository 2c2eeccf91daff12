/*
 * Typed wrapper for a Z_Huodong component with an image, a text input and a nested
 * SUI_huodong_button_11, all stored by ConstructFromXML. CreateInstance's cast needs URL
 * registered as this class's extension.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_ban_05: GComponent
	{
		public GImage m_n0;
		public GTextInput m_font_02;
		public SUI_huodong_button_11 m_n4;
		public const string URL = "ui://u0fb2q4jqnweam";

		public static SUI_huodong_ban_05 CreateInstance()
		{
			return (SUI_huodong_ban_05)UIPackage.CreateObject("Z_Huodong","huodong_ban_05");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_font_02 = (GTextInput)GetChild("font_02");
			m_n4 = (SUI_huodong_button_11)GetChild("n4");
		}
	}
}
