/*
 * Button for item LevelAdButton caching a button controller, an Image image, an Anim child of type
 * SUI_LevelAdButtonAnim and the transition t0, each looked up by name in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_LevelAdButton : GButton {
		public Controller m_button;
		public GImage m_Image;
		public SUI_LevelAdButtonAnim m_Anim;
		public Transition m_t0;
		public const string URL = "ui://z5w1hlj1hzbe31";

		public static SUI_LevelAdButton CreateInstance() {
			return (SUI_LevelAdButton)UIPackage.CreateObject("Z_Main", "LevelAdButton");
		}

		override public void ConstructFromXML(XML xml) {
			m_button = GetController("button");
			m_Image = (GImage)GetChild("Image");
			m_Anim = (SUI_LevelAdButtonAnim)GetChild("Anim");
			m_t0 = GetTransition("t0");
		}
	}
}
