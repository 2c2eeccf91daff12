/*
 * Component for item LevelAdButtonAnim holding an Ani image and the transition t0. LevelAdButton
 * casts its Anim child to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_LevelAdButtonAnim : GComponent {
		public GImage m_Ani;
		public Transition m_t0;
		public const string URL = "ui://z5w1hlj1gedq32";

		public static SUI_LevelAdButtonAnim CreateInstance() {
			return (SUI_LevelAdButtonAnim)UIPackage.CreateObject("Z_Main", "LevelAdButtonAnim");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_Ani = (GImage)GetChild("Ani");
			m_t0 = GetTransition("t0");
		}
	}
}
