/*
 * Button wrapper for Ttt_button_01 that caches its font_02 text child after the base GButton has
 * built the component from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_button_01 : GButton
	{
		public GTextField m_font_02;
		public const string URL = "ui://w3tq8hbnm2";

		public static SUI_Ttt_button_01 CreateInstance()
		{
			return (SUI_Ttt_button_01)UIPackage.CreateObject("Z_Ttt", "Ttt_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
