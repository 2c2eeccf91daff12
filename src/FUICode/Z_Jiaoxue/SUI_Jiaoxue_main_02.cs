/*
 * Wraps the Jiaoxue_main_02 component and binds its c1 controller, a nested Jiaoxue_dhk_main
 * wrapper, the shou, shou_1 and shou_2 wrappers, and a touch graph to typed fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_main_02 : GComponent
	{
		public Controller m_c1;
		public SUI_Jiaoxue_dhk_main m_Jiaoxue_dhk_main;
		public SUI_shou_1 m_shou_1;
		public SUI_shou_2 m_shou_2;
		public SUI_shou m_shou;
		public GGraph m_graph_touch;
		public const string URL = "ui://27eydk0efmcqs";

		public static SUI_Jiaoxue_main_02 CreateInstance()
		{
			return (SUI_Jiaoxue_main_02)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Jiaoxue_dhk_main = (SUI_Jiaoxue_dhk_main)GetChild("Jiaoxue_dhk_main");
			m_shou_1 = (SUI_shou_1)GetChild("shou_1");
			m_shou_2 = (SUI_shou_2)GetChild("shou_2");
			m_shou = (SUI_shou)GetChild("shou");
			// If a name is missing from the package, GetChild returns null and the cast passes
			// that null through instead of throwing.
			m_graph_touch = (GGraph)GetChild("graph_touch");
		}
	}
}
