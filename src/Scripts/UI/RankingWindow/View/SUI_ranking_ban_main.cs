/*
 * Binds the ranking_ban_main component: controllers c1 and c2, one image, six lists from list_00
 * to list_05, and a nested SUI_ranking_button_jiantou. All are fetched by name in ConstructFromXML
 * after the base builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_main : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_main_ban_02;
		public GList m_list_00;
		public GList m_list_01;
		public GList m_list_02;
		public GList m_list_03;
		public GList m_list_04;
		public GList m_list_05;
		public SUI_ranking_button_jiantou m_ranking_button_jiantou;
		public const string URL = "ui://22m39x7kep5xu";

		public SUI_ranking_ban_main()
		{
		}

		public static SUI_ranking_ban_main CreateInstance()
		{
			return (SUI_ranking_ban_main)UIPackage.CreateObject("Z_Ranking", "ranking_ban_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_main_ban_02 = (GImage)GetChild("main_ban_02");
			// Each list is its own field, so code that works on all six must address each one
			// separately.
			m_list_00 = (GList)GetChild("list_00");
			m_list_01 = (GList)GetChild("list_01");
			m_list_02 = (GList)GetChild("list_02");
			m_list_03 = (GList)GetChild("list_03");
			m_list_04 = (GList)GetChild("list_04");
			m_list_05 = (GList)GetChild("list_05");
			// Throws InvalidCastException if the child named ranking_button_jiantou is not created
			// as SUI_ranking_button_jiantou.
			m_ranking_button_jiantou = (SUI_ranking_button_jiantou)GetChild("ranking_button_jiantou");
		}
	}
}
