/*
 * Button for item C_Close that, once the base class builds its children, caches the icon image and
 * the bg graph by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_Close : GButton {
		public GImage m_icon;
		public GGraph m_bg;
		public const string URL = "ui://z5w1hlj1b2x72u";

		public static SUI_C_Close CreateInstance() {
			return (SUI_C_Close)UIPackage.CreateObject("Z_Main", "C_Close");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_icon = (GImage)GetChild("icon");
			m_bg = (GGraph)GetChild("bg");
		}
	}
}
