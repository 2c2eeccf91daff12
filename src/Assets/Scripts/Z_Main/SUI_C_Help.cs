/*
 * Button for item C_Help whose single n0 image is cached by name after the base class builds the
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_Help : GButton {
		public GImage m_n0;
		public const string URL = "ui://z5w1hlj1ka1w1s";

		public static SUI_C_Help CreateInstance() {
			return (SUI_C_Help)UIPackage.CreateObject("Z_Main", "C_Help");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
		}
	}
}
