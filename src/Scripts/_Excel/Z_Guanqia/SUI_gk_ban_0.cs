/*
 * Gives typed access to gk_ban_0, a Z_Guanqia button item. It has two controllers, a loader,
 * images, four text fields and transition t0, all stored by name in ConstructFromXML after the
 * button's base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_ban_0 : GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n4;
		public GLoader m_zzq_gk;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GImage m_n11;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GImage m_n12;
		public Transition m_t0;
		public const string URL = "ui://6ety8u7agm0k15";

		public static SUI_gk_ban_0 CreateInstance()
		{
			return (SUI_gk_ban_0)UIPackage.CreateObject("Z_Guanqia", "gk_ban_0");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The page sets of both controllers come from the package, and code selects pages on
			// them independently.
			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_n4 = (GImage)GetChild("n4");
			// A GLoader shows content given by a URL, so code can change the picture here without
			// rebuilding the component.
			m_zzq_gk = (GLoader)GetChild("zzq_gk");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_n11 = (GImage)GetChild("n11");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_n12 = (GImage)GetChild("n12");
			m_t0 = GetTransition("t0");
		}
	}
}
