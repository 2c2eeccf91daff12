/*
 * Gives typed access to gk_ban_2, a Z_Guanqia button. It has two controllers, three base images, a
 * text field and three images named gk_tb_02_1 to gk_tb_02_3, all stored by name during
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_ban_2 : GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n0;
		public GImage m_n2;
		public GImage m_n3;
		public GTextField m_font_03;
		public GImage m_gk_tb_02_1;
		public GImage m_gk_tb_02_2;
		public GImage m_gk_tb_02_3;
		public const string URL = "ui://6ety8u7agm0k19";

		public static SUI_gk_ban_2 CreateInstance()
		{
			return (SUI_gk_ban_2)UIPackage.CreateObject("Z_Guanqia", "gk_ban_2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_n0 = (GImage)GetChild("n0");
			m_n2 = (GImage)GetChild("n2");
			m_n3 = (GImage)GetChild("n3");
			m_font_03 = (GTextField)GetChild("font_03");
			// The three numbered images are separate fields, so code shows or hides each one by
			// its own field, not by indexing.
			m_gk_tb_02_1 = (GImage)GetChild("gk_tb_02_1");
			m_gk_tb_02_2 = (GImage)GetChild("gk_tb_02_2");
			m_gk_tb_02_3 = (GImage)GetChild("gk_tb_02_3");
		}
	}
}
