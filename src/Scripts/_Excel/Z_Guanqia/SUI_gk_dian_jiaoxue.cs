/*
 * Gives typed access to gk_dian_jiaoxue, a Z_Guanqia component nested inside SUI_gk_ban_jiaoxue.
 * ConstructFromXML stores its controller, three images and three numbered jiaoxue_tb_05 images by
 * name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_dian_jiaoxue : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public GImage m_n2;
		public GImage m_jiaoxue_tb_05_1;
		public GImage m_jiaoxue_tb_05_2;
		public GImage m_jiaoxue_tb_05_3;
		public const string URL = "ui://6ety8u7aqnwe1u";

		public static SUI_gk_dian_jiaoxue CreateInstance()
		{
			return (SUI_gk_dian_jiaoxue)UIPackage.CreateObject("Z_Guanqia", "gk_dian_jiaoxue");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller c1 is the only state switch on this component. The other fields are plain
			// images.
			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_jiaoxue_tb_05_1 = (GImage)GetChild("jiaoxue_tb_05_1");
			m_jiaoxue_tb_05_2 = (GImage)GetChild("jiaoxue_tb_05_2");
			m_jiaoxue_tb_05_3 = (GImage)GetChild("jiaoxue_tb_05_3");
		}
	}
}
