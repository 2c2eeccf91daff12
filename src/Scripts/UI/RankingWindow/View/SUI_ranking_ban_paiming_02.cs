/*
 * Binds ranking_ban_paiming_02: controller c1, image n0, a nested SUI_ranking_ban_paiming_03 and
 * transition t0, all fetched after the base builds the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_02 : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public SUI_ranking_ban_paiming_03 m_ranking_ban_paiming_03;
		public Transition m_t0;
		public const string URL = "ui://22m39x7kep5x14";

		public SUI_ranking_ban_paiming_02()
		{
		}

		public static SUI_ranking_ban_paiming_02 CreateInstance()
		{
			return (SUI_ranking_ban_paiming_02)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_ranking_ban_paiming_03 = (SUI_ranking_ban_paiming_03)GetChild("ranking_ban_paiming_03");
			// GetTransition returns null if no transition named t0 exists, so m_t0 is null in that
			// case.
			m_t0 = GetTransition("t0");
		}
	}
}
