/*
 * Button wrapper for Task_button_01 that caches its font_02 text child after the base GButton
 * build, so callers can set that text directly.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Task_button_01 : GButton
	{
		public GTextField m_font_02;
		public const string URL = "ui://dpmuoivyc0b1";

		public static SUI_Task_button_01 CreateInstance()
		{
			return (SUI_Task_button_01)UIPackage.CreateObject("Z_Task_Chit", "Task_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
