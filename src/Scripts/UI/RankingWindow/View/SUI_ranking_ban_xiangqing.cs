/*
 * Binds ranking_ban_xiangqing, wrapping button n1 and the nested SUI_ranking_ban_xiangqing_1
 * panel. Both are found by name after the base call has built the component and its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_xiangqing : GComponent
	{
		public GButton m_n1;
		public SUI_ranking_ban_xiangqing_1 m_ranking_ban_xiangqing_1;
		public const string URL = "ui://22m39x7kxkku2s";

		public SUI_ranking_ban_xiangqing()
		{
		}

		public static SUI_ranking_ban_xiangqing CreateInstance()
		{
			return (SUI_ranking_ban_xiangqing)UIPackage.CreateObject("Z_Ranking", "ranking_ban_xiangqing");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GButton)GetChild("n1");
			m_ranking_ban_xiangqing_1 = (SUI_ranking_ban_xiangqing_1)GetChild("ranking_ban_xiangqing_1");
		}
	}
}
