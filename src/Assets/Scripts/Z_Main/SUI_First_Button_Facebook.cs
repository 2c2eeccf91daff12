/*
 * Button for item First_Button_Facebook caching its button controller and image. It is the type
 * First_ButtonList casts its facebook child to.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_First_Button_Facebook : GButton {
		public Controller m_button;
		public GImage m_image;
		public const string URL = "ui://z5w1hlj1gjoi26";

		public static SUI_First_Button_Facebook CreateInstance() {
			return (SUI_First_Button_Facebook)UIPackage.CreateObject("Z_Main", "First_Button_Facebook");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_image = (GImage)GetChild("image");
		}
	}
}
