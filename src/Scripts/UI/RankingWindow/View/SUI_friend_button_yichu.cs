/*
 * Exposes the friend_button_yichu button. Once the base has built the component from package data,
 * ConstructFromXML looks up its controller, images n1 and n2, and text field font_02 by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_friend_button_yichu : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_02;
		public const string URL = "ui://22m39x7keg2r32";

		public SUI_friend_button_yichu()
		{
		}

		public static SUI_friend_button_yichu CreateInstance()
		{
			return (SUI_friend_button_yichu)UIPackage.CreateObject("Z_Ranking", "friend_button_yichu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			// GetChild returns null when no child has this name, and the cast then leaves the
			// field null.
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
