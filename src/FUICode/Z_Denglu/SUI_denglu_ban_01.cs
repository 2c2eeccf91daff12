/*
 * FairyGUI binding for denglu_ban_01 in package Z_Denglu. After Z_DengluBinder registers its URL,
 * created objects get this type, and ConstructFromXML caches the named button and text input.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_ban_01 : GComponent
	{
		public GButton m_denglu_button_01;
		public GTextInput m_font_04;
		public const string URL = "ui://let0ocjla1b1";

		public static SUI_denglu_ban_01 CreateInstance()
		{
			return (SUI_denglu_ban_01)UIPackage.CreateObject("Z_Denglu", "denglu_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_denglu_button_01 = (GButton)GetChild("denglu_button_01");
			m_font_04 = (GTextInput)GetChild("font_04");
		}
	}
}
