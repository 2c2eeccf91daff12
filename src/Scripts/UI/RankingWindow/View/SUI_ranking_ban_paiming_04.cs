/*
 * Binds ranking_ban_paiming_04. It nests a SUI_ranking_ban_paiming_New_1 child named 1 and a
 * SUI_ranking_ban_paiming_02 child named 2, beside controller c1, graph Refer and transitions t0
 * and t1.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_04 : GComponent
	{
		public Controller m_c1;
		public GGraph m_Refer;
		public SUI_ranking_ban_paiming_New_1 m_1;
		public SUI_ranking_ban_paiming_02 m_2;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://22m39x7kep5xv";

		public SUI_ranking_ban_paiming_04()
		{
		}

		public static SUI_ranking_ban_paiming_04 CreateInstance()
		{
			return (SUI_ranking_ban_paiming_04)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Refer = (GGraph)GetChild("Refer");
			// The child names here are the bare digits 1 and 2, not the class names.
			m_1 = (SUI_ranking_ban_paiming_New_1)GetChild("1");
			m_2 = (SUI_ranking_ban_paiming_02)GetChild("2");
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
		}
	}
}
