/*
 * Wraps a button item of the Z_Guanqia package in a typed class. CreateInstance asks UIPackage for
 * the item, and once URL is registered, ConstructFromXML stores its controller and six children in
 * fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_world_main_1_lock: GButton
	{
		public Controller m_c1;
		public GImage m_n334;
		public GImage m_n332;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public const string URL = "ui://6ety8u7axkku1d";

		public static SUI_gk_world_main_1_lock CreateInstance()
		{
			return (SUI_gk_world_main_1_lock)UIPackage.CreateObject("Z_Guanqia","gk_world_main_1_lock");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// These lookups run only after base construction has built the children, and a name
			// that isn't found leaves its field null.
			m_c1 = GetController("c1");
			m_n334 = (GImage)GetChild("n334");
			m_n332 = (GImage)GetChild("n332");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
		}
	}
}
