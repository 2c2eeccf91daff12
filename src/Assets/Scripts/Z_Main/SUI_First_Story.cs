/*
 * Button for item First_Story holding only a story image. It is the type FirstScreen expects for
 * its story child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_First_Story : GButton {
		public GImage m_story;
		public const string URL = "ui://z5w1hlj1gjoi1z";

		public static SUI_First_Story CreateInstance() {
			return (SUI_First_Story)UIPackage.CreateObject("Z_Main", "First_Story");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_story = (GImage)GetChild("story");
		}
	}
}
