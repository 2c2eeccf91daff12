/*
 * Holds ranking_ban_paiming_03's SUI_ranking_button2_liuyan button, its list, input field font_06
 * and child ranking_ban_06, all found by name in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_paiming_03 : GComponent
	{
		public SUI_ranking_button2_liuyan m_ranking_button2_liuyan;
		public GList m_list_01;
		public GTextInput m_font_06;
		public GComponent m_ranking_ban_06;
		public const string URL = "ui://22m39x7kwxbw37";

		public SUI_ranking_ban_paiming_03()
		{
		}

		public static SUI_ranking_ban_paiming_03 CreateInstance()
		{
			return (SUI_ranking_ban_paiming_03)UIPackage.CreateObject("Z_Ranking", "ranking_ban_paiming_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ranking_button2_liuyan = (SUI_ranking_button2_liuyan)GetChild("ranking_button2_liuyan");
			m_list_01 = (GList)GetChild("list_01");
			m_font_06 = (GTextInput)GetChild("font_06");
			// This field is typed only as GComponent, so code that needs SUI_ranking_ban_06
			// members must cast this child again.
			m_ranking_ban_06 = (GComponent)GetChild("ranking_ban_06");
		}
	}
}
