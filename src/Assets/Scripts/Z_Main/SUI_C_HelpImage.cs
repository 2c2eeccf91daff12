/*
 * Button for item C_HelpImage that exposes its icon child as a GLoader, whose shown content is set
 * through its url.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_HelpImage : GButton {
		public GLoader m_icon;
		public const string URL = "ui://z5w1hlj1b2x72t";

		public static SUI_C_HelpImage CreateInstance() {
			return (SUI_C_HelpImage)UIPackage.CreateObject("Z_Main", "C_HelpImage");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_icon = (GLoader)GetChild("icon");
		}
	}
}
