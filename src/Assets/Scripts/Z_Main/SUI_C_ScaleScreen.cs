/*
 * Button for item C_ScaleScreen with two controllers, button and c1, plus an n1 image, an icon
 * loader and a ButtonColor graph, all fetched by name once the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_ScaleScreen : GButton {
		public Controller m_button;
		public Controller m_c1;
		public GImage m_n1;
		public GLoader m_icon;
		public GGraph m_ButtonColor;
		public const string URL = "ui://z5w1hlj1msyy2x";

		public static SUI_C_ScaleScreen CreateInstance() {
			return (SUI_C_ScaleScreen)UIPackage.CreateObject("Z_Main", "C_ScaleScreen");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (GImage)GetChild("n1");
			m_icon = (GLoader)GetChild("icon");
			m_ButtonColor = (GGraph)GetChild("ButtonColor");
		}
	}
}
