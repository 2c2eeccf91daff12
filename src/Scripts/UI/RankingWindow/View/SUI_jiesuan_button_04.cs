/*
 * Binds jiesuan_button_04, which has the same members as jiesuan_button_03 plus a second text
 * field, font_01. ConstructFromXML resolves all five by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_jiesuan_button_04 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_02;
		public GTextField m_font_01;
		public const string URL = "ui://22m39x7kqnwe3o";

		public SUI_jiesuan_button_04()
		{
		}

		public static SUI_jiesuan_button_04 CreateInstance()
		{
			return (SUI_jiesuan_button_04)UIPackage.CreateObject("Z_Ranking", "jiesuan_button_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_02 = (GTextField)GetChild("font_02");
			// font_01 is bound after font_02, but lookups go by name, so their order has no
			// effect.
			m_font_01 = (GTextField)GetChild("font_01");
		}
	}
}
