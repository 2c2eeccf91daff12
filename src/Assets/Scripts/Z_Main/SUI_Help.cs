/*
 * Component for item Help made of a bg button, a C_GameHelp main panel and a C_Close return
 * button, all cached by name after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Help : GComponent {
		public GButton m_bg;
		public SUI_C_GameHelp m_Main;
		public SUI_C_Close m_return;
		public const string URL = "ui://z5w1hlj1hz591w";

		public static SUI_Help CreateInstance() {
			return (SUI_Help)UIPackage.CreateObject("Z_Main", "Help");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChild("bg");
			m_Main = (SUI_C_GameHelp)GetChild("Main");
			m_return = (SUI_C_Close)GetChild("return");
		}
	}
}
