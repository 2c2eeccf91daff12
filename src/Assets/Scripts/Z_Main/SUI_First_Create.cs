/*
 * Button for item First_Create with a button controller and a create image. FirstScreen casts its
 * create child to this class, so the two must agree.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_First_Create : GButton {
		public Controller m_button;
		public GImage m_create;
		public const string URL = "ui://z5w1hlj1gjoi1y";

		public static SUI_First_Create CreateInstance() {
			return (SUI_First_Create)UIPackage.CreateObject("Z_Main", "First_Create");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_create = (GImage)GetChild("create");
		}
	}
}
