/*
 * Gives typed access to gk_ban_jiaoxue, a Z_Guanqia button. It contains a nested gk_dian_jiaoxue
 * component with two text fields and two loaders. ConstructFromXML stores them all by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_ban_jiaoxue : GButton
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public SUI_gk_dian_jiaoxue m_gk_dian_jiaoxue;
		public GTextField m_font_01;
		public GTextField m_font_03;
		public GLoader m_zzq_01;
		public GLoader m_zzq_02;
		public const string URL = "ui://6ety8u7aqnwe1t";

		public static SUI_gk_ban_jiaoxue CreateInstance()
		{
			return (SUI_gk_ban_jiaoxue)UIPackage.CreateObject("Z_Guanqia", "gk_ban_jiaoxue");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			// The cast succeeds only if the gk_dian_jiaoxue item is registered to
			// SUI_gk_dian_jiaoxue before this button is built. Otherwise it throws.
			m_gk_dian_jiaoxue = (SUI_gk_dian_jiaoxue)GetChild("gk_dian_jiaoxue");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_03 = (GTextField)GetChild("font_03");
			m_zzq_01 = (GLoader)GetChild("zzq_01");
			m_zzq_02 = (GLoader)GetChild("zzq_02");
		}
	}
}
