/*
 * Component for item GameStart whose only field is the n0 child, which must be created as
 * SUI_GameStart_1 for the cast to succeed.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_GameStart : GComponent {
		public SUI_GameStart_1 m_n0;
		public const string URL = "ui://z5w1hlj1gjoi29";

		public static SUI_GameStart CreateInstance() {
			return (SUI_GameStart)UIPackage.CreateObject("Z_Main", "GameStart");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_n0 = (SUI_GameStart_1)GetChild("n0");
		}
	}
}
