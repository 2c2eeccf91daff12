/*
 * Component for item GameStart_1 caching a bg image, a textimage image and the transition t0.
 * GameStart holds one instance of it as its n0 child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_GameStart_1 : GComponent {
		public GImage m_bg;
		public GImage m_textimage;
		public Transition m_t0;
		public const string URL = "ui://z5w1hlj1gjoi2a";

		public static SUI_GameStart_1 CreateInstance() {
			return (SUI_GameStart_1)UIPackage.CreateObject("Z_Main", "GameStart_1");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_bg = (GImage)GetChild("bg");
			m_textimage = (GImage)GetChild("textimage");
			m_t0 = GetTransition("t0");
		}
	}
}
