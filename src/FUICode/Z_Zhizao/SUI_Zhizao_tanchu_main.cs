/*
 * Wraps the Zhizao_tanchu_main component and binds its bg button and the ranking_ban_paiming_all
 * child. That child is cast only to GComponent, so any component or extension type passes the
 * cast.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_tanchu_main : GComponent
	{
		public GButton m_bg;
		public GComponent m_ranking_ban_paiming_all;
		public const string URL = "ui://rhtwsl3wtkgug";

		public static SUI_Zhizao_tanchu_main CreateInstance()
		{
			return (SUI_Zhizao_tanchu_main)UIPackage.CreateObject("Z_Zhizao", "Zhizao_tanchu_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChild("bg");
			m_ranking_ban_paiming_all = (GComponent)GetChild("ranking_ban_paiming_all");
		}
	}
}
