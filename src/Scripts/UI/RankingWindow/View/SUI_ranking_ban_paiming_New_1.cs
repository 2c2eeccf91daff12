/*
 * Exposes ranking_ban_paiming_New_1: controller c5, image n36 and seven button children, each
 * stored in a field of its own class. ConstructFromXML fills them after the base builds the
 * children. A child missing from the package leaves its field null, while a child of another type
 * makes its cast throw InvalidCastException.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_New_1 : GComponent
	{
		public Controller m_c5;
		public GImage m_n36;
		public SUI_ranking_button2_zan m_ranking_button2_zan;
		public SUI_ranking_button2_cai m_ranking_button2_cai;
		public SUI_ranking_button2_xiangqing m_ranking_button2_xiangqing;
		public SUI_ranking_button2_tiaozhan m_ranking_button2_tiaozhan;
		public SUI_ranking_button2_shoucang m_ranking_button2_shoucang;
		/// <summary>
		/// The bianji and shiwan button classes also appear in ranking_ban_paiming_01, so both
		/// panels use these same types.
		/// </summary>
		public SUI_ranking_button2_bianji m_ranking_button2_bianji;
		public SUI_ranking_button2_shiwan m_ranking_button2_shiwan;
		public const string URL = "ui://22m39x7kb3s23g";

		public SUI_ranking_ban_paiming_New_1()
		{
		}

		public static SUI_ranking_ban_paiming_New_1 CreateInstance()
		{
			return (SUI_ranking_ban_paiming_New_1)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_New_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c5 = GetController("c5");
			m_n36 = (GImage)GetChild("n36");
			m_ranking_button2_zan = (SUI_ranking_button2_zan)GetChild("ranking_button2_zan");
			m_ranking_button2_cai = (SUI_ranking_button2_cai)GetChild("ranking_button2_cai");
			m_ranking_button2_xiangqing = (SUI_ranking_button2_xiangqing)GetChild("ranking_button2_xiangqing");
			m_ranking_button2_tiaozhan = (SUI_ranking_button2_tiaozhan)GetChild("ranking_button2_tiaozhan");
			m_ranking_button2_shoucang = (SUI_ranking_button2_shoucang)GetChild("ranking_button2_shoucang");
			m_ranking_button2_bianji = (SUI_ranking_button2_bianji)GetChild("ranking_button2_bianji");
			m_ranking_button2_shiwan = (SUI_ranking_button2_shiwan)GetChild("ranking_button2_shiwan");
		}
	}
}
