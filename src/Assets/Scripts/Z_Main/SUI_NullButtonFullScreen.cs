/*
 * Button for item NullButtonFullScreen with no child fields, only its c1 controller, fetched by
 * name after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_NullButtonFullScreen : GButton {
		public Controller m_c1;
		public const string URL = "ui://z5w1hlj1dbqn33";

		public static SUI_NullButtonFullScreen CreateInstance() {
			return (SUI_NullButtonFullScreen)UIPackage.CreateObject("Z_Main", "NullButtonFullScreen");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
		}
	}
}
