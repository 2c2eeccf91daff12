/*
 * Wraps the Jiaoxue_main_04 component and binds its c1 controller, a nested Jiaoxue_dhk_main
 * wrapper, a SUI_shou wrapper and a touch graph, and these fields stay null until ConstructFromXML
 * has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_main_04 : GComponent
	{
		public Controller m_c1;
		public SUI_Jiaoxue_dhk_main m_Jiaoxue_dhk_main;
		public SUI_shou m_shou;
		public GGraph m_graph_touch;
		public const string URL = "ui://27eydk0emwym12";

		public static SUI_Jiaoxue_main_04 CreateInstance()
		{
			return (SUI_Jiaoxue_main_04)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Jiaoxue_dhk_main = (SUI_Jiaoxue_dhk_main)GetChild("Jiaoxue_dhk_main");
			m_shou = (SUI_shou)GetChild("shou");
			m_graph_touch = (GGraph)GetChild("graph_touch");
		}
	}
}
