/*
 * Caches the state controller, icon image and title text of the jiesuan_button_01 button after
 * ConstructFromXML has let the base build the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_jiesuan_button_01 : GButton
	{
		public Controller m_button;
		public GImage m_icon;
		public GTextField m_title;
		public const string URL = "ui://22m39x7klewt3l";

		public SUI_jiesuan_button_01()
		{
		}

		public static SUI_jiesuan_button_01 CreateInstance()
		{
			return (SUI_jiesuan_button_01)UIPackage.CreateObject("Z_Ranking", "jiesuan_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_icon = (GImage)GetChild("icon");
			// GButton also reads the children named title and icon to back its title and icon
			// properties.
			m_title = (GTextField)GetChild("title");
		}
	}
}
