/*
 * Typed wrapper for a Z_Huodong component with an image, an editable text input and a nested
 * SUI_huodong_button_07. ConstructFromXML stores these after base construction, and
 * CreateInstance's cast needs URL registered first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_ban_03: GComponent
	{
		public GImage m_n0;
		public SUI_huodong_button_07 m_n1;
		public GTextInput m_font_02;
		public const string URL = "ui://u0fb2q4jj4c0a0";

		public static SUI_huodong_ban_03 CreateInstance()
		{
			return (SUI_huodong_ban_03)UIPackage.CreateObject("Z_Huodong","huodong_ban_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_n1 = (SUI_huodong_button_07)GetChild("n1");
			m_font_02 = (GTextInput)GetChild("font_02");
		}
	}
}
