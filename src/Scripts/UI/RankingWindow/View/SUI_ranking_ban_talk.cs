/*
 * Wraps ranking_ban_talk, whose only member is the rich-text field font_02, so text assigned to it
 * may carry markup that a plain GTextField would not interpret.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_talk : GComponent
	{
		public GRichTextField m_font_02;
		public const string URL = "ui://22m39x7ktung15";

		public SUI_ranking_ban_talk()
		{
		}

		public static SUI_ranking_ban_talk CreateInstance()
		{
			return (SUI_ranking_ban_talk)UIPackage.CreateObject("Z_Ranking", "ranking_ban_talk");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_02 = (GRichTextField)GetChild("font_02");
		}
	}
}
