/*
 * Wraps the Jiaoxue_main_03 component and binds its c1 controller, images, nested wrappers and two
 * touch graphs to typed fields after the base class has built the children. Several children share
 * a wrapper type, so each of those children must be created from an item registered to that type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_main_03 : GComponent
	{
		public Controller m_c1;
		public GImage m_n12;
		public SUI_Jiaoxue_dhk_main m_Jiaoxue_dhk_main;
		public SUI_shou m_shou;
		public SUI_shou_3 m_shou_3;
		public SUI_shou m_shou_4;
		public GGraph m_prop_touch;
		public SUI_con_circle m_con_circle;
		public SUI_con_circle m_con_circle2;
		public GGraph m_graph_touch;
		public const string URL = "ui://27eydk0emwymw";

		public static SUI_Jiaoxue_main_03 CreateInstance()
		{
			return (SUI_Jiaoxue_main_03)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n12 = (GImage)GetChild("n12");
			m_Jiaoxue_dhk_main = (SUI_Jiaoxue_dhk_main)GetChild("Jiaoxue_dhk_main");
			m_shou = (SUI_shou)GetChild("shou");
			m_shou_3 = (SUI_shou_3)GetChild("shou_3");
			// shou_4 is cast to SUI_shou, the same type as shou, so that child must also be
			// created as SUI_shou.
			m_shou_4 = (SUI_shou)GetChild("shou_4");
			m_prop_touch = (GGraph)GetChild("prop_touch");
			// con_circle and con_circle2 share the SUI_con_circle type, and each instance binds
			// its own t0 transition.
			m_con_circle = (SUI_con_circle)GetChild("con_circle");
			m_con_circle2 = (SUI_con_circle)GetChild("con_circle2");
			m_graph_touch = (GGraph)GetChild("graph_touch");
		}
	}
}
