/*
 * Wraps the Z_Main item AnimComponent as a typed component that holds its one button child,
 * fetched by name once the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_AnimComponent : GComponent {
		public GButton m_button;
		public const string URL = "ui://z5w1hlj1cmft2f";

		public static SUI_AnimComponent CreateInstance() {
			return (SUI_AnimComponent)UIPackage.CreateObject("Z_Main", "AnimComponent");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = (GButton)GetChild("button");
		}
	}
}
