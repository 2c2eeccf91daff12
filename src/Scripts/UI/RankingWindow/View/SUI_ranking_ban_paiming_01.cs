/*
 * Gives typed access to ranking_ban_paiming_01, the component with the most members here. It has
 * five controllers, images, two loaders, a nested SUI_ranking_pan, text fields, two plain
 * GButtons, four typed button classes and an input field. ConstructFromXML resolves all of them by
 * name after the base builds the children. A child renamed in the package leaves its field null,
 * and a child created as a different type makes its cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_01 : GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public Controller m_c3;
		public Controller m_c4;
		public Controller m_c5;
		public GImage m_n0;
		public GImage m_n6;
		public GLoader m_zzq_flag;
		public GLoader m_zzq_tx;
		public SUI_ranking_pan m_ranking_pan;
		public GTextField m_font_01;
		public GTextField m_font_01_1;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_05;
		public GTextField m_font_06;
		public GTextField m_font_07;
		public GTextField m_font_08;
		public GTextField m_font_09;
		public GImage m_n21;
		/// <summary>
		/// kong01 and kong02 are plain GButton fields, so only the base button API is available on
		/// them.
		/// </summary>
		public GButton m_ranking_button_kong02;
		public GButton m_ranking_button_kong01;
		/// <summary>
		/// Each of these four casts throws if the package does not create that child as the named
		/// class.
		/// </summary>
		public SUI_ranking_button2_shangchuan m_ranking_button2_shangchuan;
		public SUI_ranking_button2_bianji m_ranking_button2_bianji;
		public SUI_ranking_button2_shiwan m_ranking_button2_shiwan;
		public SUI_ranking_button2_fenxiang m_ranking_button2_fenxiang;
		/// <summary>
		/// Declared as GTextInput, so font_04 takes user input, unlike the other font_ fields,
		/// which are GTextField.
		/// </summary>
		public GTextInput m_font_04;
		public const string URL = "ui://22m39x7kzrgd3e";

		public SUI_ranking_ban_paiming_01()
		{
		}

		public static SUI_ranking_ban_paiming_01 CreateInstance()
		{
			return (SUI_ranking_ban_paiming_01)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_c3 = GetController("c3");
			m_c4 = GetController("c4");
			m_c5 = GetController("c5");
			m_n0 = (GImage)GetChild("n0");
			m_n6 = (GImage)GetChild("n6");
			m_zzq_flag = (GLoader)GetChild("zzq_flag");
			m_zzq_tx = (GLoader)GetChild("zzq_tx");
			// The nested component is built during the base call above, so its own fields are
			// already filled here.
			m_ranking_pan = (SUI_ranking_pan)GetChild("ranking_pan");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_01_1 = (GTextField)GetChild("font_01_1");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_05 = (GTextField)GetChild("font_05");
			m_font_06 = (GTextField)GetChild("font_06");
			m_font_07 = (GTextField)GetChild("font_07");
			m_font_08 = (GTextField)GetChild("font_08");
			m_font_09 = (GTextField)GetChild("font_09");
			m_n21 = (GImage)GetChild("n21");
			m_ranking_button_kong02 = (GButton)GetChild("ranking_button_kong02");
			m_ranking_button_kong01 = (GButton)GetChild("ranking_button_kong01");
			m_ranking_button2_shangchuan = (SUI_ranking_button2_shangchuan)GetChild("ranking_button2_shangchuan");
			m_ranking_button2_bianji = (SUI_ranking_button2_bianji)GetChild("ranking_button2_bianji");
			m_ranking_button2_shiwan = (SUI_ranking_button2_shiwan)GetChild("ranking_button2_shiwan");
			m_ranking_button2_fenxiang = (SUI_ranking_button2_fenxiang)GetChild("ranking_button2_fenxiang");
			m_font_04 = (GTextInput)GetChild("font_04");
		}
	}
}
