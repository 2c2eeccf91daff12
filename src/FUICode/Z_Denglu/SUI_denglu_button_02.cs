/*
 * FairyGUI button binding for denglu_button_02. Its text field font_02 is cached once the
 * component is constructed; a differently typed child makes the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_button_02 : GButton
	{
		public GTextField m_font_02;
		public const string URL = "ui://let0ocjla1b5";

		public static SUI_denglu_button_02 CreateInstance()
		{
			return (SUI_denglu_button_02)UIPackage.CreateObject("Z_Denglu", "denglu_button_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
