/*
 * Binds the ranking_ban_paiming button, which has four controllers, three images, two loaders and
 * nine text fields. ConstructFromXML fills every field by child name once the base has built the
 * component, so none is usable before then. Controllers are read before children, but these
 * lookups do not depend on each other.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming : GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public Controller m_c3;
		public Controller m_c4;
		public GImage m_n0;
		public GImage m_n9;
		public GImage m_n8;
		public GLoader m_zzq_flag;
		public GLoader m_zzq_tx;
		public GTextField m_font_01;
		public GTextField m_font_01_1;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GTextField m_font_05;
		public GTextField m_font_06;
		public GTextField m_font_07;
		public GTextField m_font_09;
		public const string URL = "ui://22m39x7kep5xt";

		public SUI_ranking_ban_paiming()
		{
		}

		public static SUI_ranking_ban_paiming CreateInstance()
		{
			return (SUI_ranking_ban_paiming)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_c3 = GetController("c3");
			m_c4 = GetController("c4");
			m_n0 = (GImage)GetChild("n0");
			m_n9 = (GImage)GetChild("n9");
			m_n8 = (GImage)GetChild("n8");
			// zzq_flag and zzq_tx are loaders, so what they show comes from a URL assigned at
			// runtime.
			m_zzq_flag = (GLoader)GetChild("zzq_flag");
			m_zzq_tx = (GLoader)GetChild("zzq_tx");
			m_font_01 = (GTextField)GetChild("font_01");
			// font_01_1 is a child separate from font_01, and each needs its own text.
			m_font_01_1 = (GTextField)GetChild("font_01_1");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_05 = (GTextField)GetChild("font_05");
			m_font_06 = (GTextField)GetChild("font_06");
			m_font_07 = (GTextField)GetChild("font_07");
			m_font_09 = (GTextField)GetChild("font_09");
		}
	}
}
