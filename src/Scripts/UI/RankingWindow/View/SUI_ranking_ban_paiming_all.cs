/*
 * Binds ranking_ban_paiming_all, which holds a SUI_ranking_ban_paiming_04 and a
 * SUI_ranking_ban_paiming_01. Through these it reaches the New_1, 02 and 03 panels nested inside.
 * It also binds controllers c1 and c2, graph refer and three buttons, all resolved by name in
 * ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_all : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GGraph m_refer;
		public SUI_ranking_ban_paiming_04 m_ranking_ban_paiming_04;
		public SUI_ranking_ban_paiming_01 m_ranking_ban_paiming_01;
		public GButton m_NullButton;
		public GButton m_Component_ban;
		public GButton m_Component_ban1;
		public const string URL = "ui://22m39x7ktung16";

		public SUI_ranking_ban_paiming_all()
		{
		}

		public static SUI_ranking_ban_paiming_all CreateInstance()
		{
			return (SUI_ranking_ban_paiming_all)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_all");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_refer = (GGraph)GetChild("refer");
			m_ranking_ban_paiming_04 = (SUI_ranking_ban_paiming_04)GetChild("ranking_ban_paiming_04");
			m_ranking_ban_paiming_01 = (SUI_ranking_ban_paiming_01)GetChild("ranking_ban_paiming_01");
			// These three are typed as plain GButton, whatever class the package creates them as.
			m_NullButton = (GButton)GetChild("NullButton");
			m_Component_ban = (GButton)GetChild("Component_ban");
			m_Component_ban1 = (GButton)GetChild("Component_ban1");
		}
	}
}
