/*
 * Binds jiesuan_button_02, which has a second controller, c1_color, beside the button controller,
 * plus a GImage named icon_ and a GLoader named icon whose content is set by URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_jiesuan_button_02 : GButton
	{
		public Controller m_button;
		public Controller m_c1_color;
		public GImage m_icon_;
		public GLoader m_icon;
		public GTextField m_title;
		public const string URL = "ui://22m39x7klewt3m";

		public SUI_jiesuan_button_02()
		{
		}

		public static SUI_jiesuan_button_02 CreateInstance()
		{
			return (SUI_jiesuan_button_02)UIPackage.CreateObject("Z_Ranking", "jiesuan_button_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_c1_color = GetController("c1_color");
			m_icon_ = (GImage)GetChild("icon_");
			// Because this loader is the child named icon, it is the one GButton's icon property
			// targets; icon_ is a separate image.
			m_icon = (GLoader)GetChild("icon");
			m_title = (GTextField)GetChild("title");
		}
	}
}
