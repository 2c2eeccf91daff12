/*
 * Button for item First_Button_Tourist caching its button controller and image. It is the type
 * First_ButtonList expects for its tourist child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_First_Button_Tourist : GButton {
		public Controller m_button;
		public GImage m_image;
		public const string URL = "ui://z5w1hlj1gjoi21";

		public static SUI_First_Button_Tourist CreateInstance() {
			return (SUI_First_Button_Tourist)UIPackage.CreateObject("Z_Main", "First_Button_Tourist");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_image = (GImage)GetChild("image");
		}
	}
}
