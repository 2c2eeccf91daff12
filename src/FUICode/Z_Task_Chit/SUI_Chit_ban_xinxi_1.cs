/*
 * FairyGUI binding for Chit_ban_xinxi_1. ConstructFromXML caches the text field font_01 and the
 * list list_01 for callers to fill.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_ban_xinxi_1 : GComponent
	{
		public GTextField m_font_01;
		public GList m_list_01;
		public const string URL = "ui://dpmuoivyc0a7";

		public static SUI_Chit_ban_xinxi_1 CreateInstance()
		{
			return (SUI_Chit_ban_xinxi_1)UIPackage.CreateObject("Z_Task_Chit", "Chit_ban_xinxi_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_01 = (GTextField)GetChild("font_01");
			m_list_01 = (GList)GetChild("list_01");
		}
	}
}
