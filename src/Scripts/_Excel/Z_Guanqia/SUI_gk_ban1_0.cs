/*
 * Gives typed access to gk_ban1_0, a button item of the Z_Guanqia package. CreateInstance builds
 * it by package and resource name. The cast needs this item registered to the class beforehand.
 * ConstructFromXML stores the c1 controller, images, text fields and transition t0. One of these
 * children is found by position rather than by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_ban1_0 : GButton
	{
		public Controller m_c1;
		public GImage m_gk_ban_0;
		public GImage m_gk_ban0_2;
		public GImage m_gk_tb_02;
		public GTextField m_font_01;
		public GTextField m_font_03;
		public GImage m_n5;
		public GTextField m_font_03_2;
		public GTextField m_font_04;
		public GImage m_n8;
		public Transition m_t0;
		public const string URL = "ui://6ety8u7agm0k16";

		public static SUI_gk_ban1_0 CreateInstance()
		{
			return (SUI_gk_ban1_0)UIPackage.CreateObject("Z_Guanqia", "gk_ban1_0");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_gk_ban_0 = (GImage)GetChild("gk_ban_0");
			m_gk_ban0_2 = (GImage)GetChild("gk_ban0_2");
			m_gk_tb_02 = (GImage)GetChild("gk_tb_02");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_03 = (GTextField)GetChild("font_03");
			m_n5 = (GImage)GetChild("n5");
			// This child is fetched by its index in the display list, the seventh child, not by
			// name. Moving or adding children before it in the editor changes which object is
			// read, and a non-text object there makes the cast throw.
			m_font_03_2 = (GTextField)GetChildAt(6);
			m_font_04 = (GTextField)GetChild("font_04");
			m_n8 = (GImage)GetChild("n8");
			m_t0 = GetTransition("t0");
		}
	}
}
