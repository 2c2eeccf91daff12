/*
 * Wraps the Sousuo_main component and binds its c1 controller, a background image, several wrapper
 * children from this package and two lists to typed fields. Each wrapper cast needs
 * Z_ZhizaoBinder.BindAll to have registered that child's URL beforehand, or the cast throws. The
 * lists are bound only as plain GList, so item creation and rendering are left to the caller.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_main : GComponent
	{
		public Controller m_c1;
		public GImage m_main_ban_02;
		public SUI_Sousuo_ban_01 m_Sousuo_ban_01;
		public SUI_Sousuo_xiala_all m_Sousuo_xiala_all;
		public SUI_Sousuo_button_fdj m_Sousuo_button_fdj;
		public SUI_Sousuo_button_01 m_Sousuo_button_01;
		public SUI_Sousuo_button_02 m_Sousuo_button_02;
		public GList m_list_01;
		public GList m_list_02;
		public const string URL = "ui://rhtwsl3wg5mw12";

		public static SUI_Sousuo_main CreateInstance()
		{
			return (SUI_Sousuo_main)UIPackage.CreateObject("Z_Zhizao", "Sousuo_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_main_ban_02 = (GImage)GetChild("main_ban_02");
			m_Sousuo_ban_01 = (SUI_Sousuo_ban_01)GetChild("Sousuo_ban_01");
			// Sousuo_xiala_all is itself a wrapper whose n0 child is a SUI_ComboBox1, so the combo
			// box is reached through m_Sousuo_xiala_all.m_n0.
			m_Sousuo_xiala_all = (SUI_Sousuo_xiala_all)GetChild("Sousuo_xiala_all");
			m_Sousuo_button_fdj = (SUI_Sousuo_button_fdj)GetChild("Sousuo_button_fdj");
			m_Sousuo_button_01 = (SUI_Sousuo_button_01)GetChild("Sousuo_button_01");
			m_Sousuo_button_02 = (SUI_Sousuo_button_02)GetChild("Sousuo_button_02");
			m_list_01 = (GList)GetChild("list_01");
			m_list_02 = (GList)GetChild("list_02");
		}
	}
}
