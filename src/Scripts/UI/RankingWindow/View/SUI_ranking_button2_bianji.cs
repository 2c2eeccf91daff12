/*
 * Binds ranking_button2_bianji: the button controller, images n1 and n2, and text field font_02.
 * SUI_ranking_ban_paiming_01 and SUI_ranking_ban_paiming_New_1 each hold one.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_button2_bianji : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_02;
		public const string URL = "ui://22m39x7ktkgu2y";

		public SUI_ranking_button2_bianji()
		{
		}

		public static SUI_ranking_button2_bianji CreateInstance()
		{
			return (SUI_ranking_button2_bianji)UIPackage.CreateObject("Z_Ranking", "ranking_button2_bianji");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Call the base first, because the lookups below search the children it builds.
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
