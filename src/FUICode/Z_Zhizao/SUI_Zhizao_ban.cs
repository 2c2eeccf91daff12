/*
 * Wraps the Zhizao_ban component and binds its three controllers, images, four text fields, the
 * t81 text field, a loader, a plain button, an X close-style child and a t0 transition. FairyGUI
 * calls ConstructFromXML once the children exist, so every field is null until then. Only X is
 * cast to a custom wrapper, and that cast requires SUI_Zhizao_ban_X to be registered first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_ban : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public Controller m_c3;
		public GImage m_n0;
		public GImage m_n1;
		public GImage m_n6;
		public GImage m_n7;
		public GImage m_n8;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GImage m_n81;
		public GTextField m_t81;
		public GLoader m_zzq_map;
		public GButton m_Button;
		public SUI_Zhizao_ban_X m_X;
		public Transition m_t0;
		public const string URL = "ui://rhtwsl3wtkgu9";

		public static SUI_Zhizao_ban CreateInstance()
		{
			return (SUI_Zhizao_ban)UIPackage.CreateObject("Z_Zhizao", "Zhizao_ban");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers c1, c2 and c3 are looked up separately, and each returns null if the
			// package lacks that name.
			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_c3 = GetController("c3");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_n6 = (GImage)GetChild("n6");
			m_n7 = (GImage)GetChild("n7");
			m_n8 = (GImage)GetChild("n8");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_n81 = (GImage)GetChild("n81");
			m_t81 = (GTextField)GetChild("t81");
			// zzq_map is a GLoader, so setting its url at runtime swaps the content it shows
			// without rebuilding this component.
			m_zzq_map = (GLoader)GetChild("zzq_map");
			m_Button = (GButton)GetChild("Button");
			m_X = (SUI_Zhizao_ban_X)GetChild("X");
			m_t0 = GetTransition("t0");
		}
	}
}
