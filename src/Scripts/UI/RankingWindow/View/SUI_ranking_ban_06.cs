/*
 * Wraps ranking_ban_06, a button holding a single image, n0, which ConstructFromXML fetches once
 * the base has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_06 : GButton
	{
		public GImage m_n0;
		public const string URL = "ui://22m39x7k7xnn2o";

		public SUI_ranking_ban_06()
		{
		}

		public static SUI_ranking_ban_06 CreateInstance()
		{
			return (SUI_ranking_ban_06)UIPackage.CreateObject("Z_Ranking", "ranking_ban_06");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
		}
	}
}
