/*
 * Gives typed access to gk_dian_01, the Z_Guanqia button with the most parts here. It has two
 * controllers, a group of dian_ban images, three numbered dian_ban_09 images, a text field, two
 * loaders and transition t0. CreateInstance builds it by package and resource name.
 * ConstructFromXML runs after the button's base setup and fills each field by its editor name.
 * Renaming a child in the package without changing its string here leaves that field null. Caller
 * code then changes the state and visuals through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_dian_01 : GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n9;
		public GImage m_dian_ban_01;
		public GImage m_dian_ban_02;
		public GTextField m_font_01;
		public GImage m_dian_ban_03;
		public GImage m_dian_ban_04;
		public GImage m_dian_ban_08;
		public GImage m_dian_ban_09_1;
		public GImage m_dian_ban_09_2;
		public GImage m_dian_ban_09_3;
		public GImage m_n10;
		public GImage m_n11;
		public GLoader m_zzq_tx;
		public GLoader m_zzq_flag;
		public Transition m_t0;
		public const string URL = "ui://6ety8u7adtix1b";

		public static SUI_gk_dian_01 CreateInstance()
		{
			return (SUI_gk_dian_01)UIPackage.CreateObject("Z_Guanqia", "gk_dian_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Both controllers are stored. Which pages they have, and what those pages show, is
			// defined in the package, not here.
			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_n9 = (GImage)GetChild("n9");
			m_dian_ban_01 = (GImage)GetChild("dian_ban_01");
			m_dian_ban_02 = (GImage)GetChild("dian_ban_02");
			m_font_01 = (GTextField)GetChild("font_01");
			m_dian_ban_03 = (GImage)GetChild("dian_ban_03");
			m_dian_ban_04 = (GImage)GetChild("dian_ban_04");
			m_dian_ban_08 = (GImage)GetChild("dian_ban_08");
			m_dian_ban_09_1 = (GImage)GetChild("dian_ban_09_1");
			m_dian_ban_09_2 = (GImage)GetChild("dian_ban_09_2");
			m_dian_ban_09_3 = (GImage)GetChild("dian_ban_09_3");
			m_n10 = (GImage)GetChild("n10");
			m_n11 = (GImage)GetChild("n11");
			// Two separate loaders let code set two pictures on this button independently, each by
			// URL.
			m_zzq_tx = (GLoader)GetChild("zzq_tx");
			m_zzq_flag = (GLoader)GetChild("zzq_flag");
			// This is null if the package has no transition named t0. Code that plays it must
			// allow for that.
			m_t0 = GetTransition("t0");
		}
	}
}
