/*
 * Button for item C_Flush with the same child layout as C_Editor: a button controller, an n1 image
 * and a ButtonColor graph, each looked up by name after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_Flush : GButton {
		public Controller m_button;
		public GImage m_n1;
		public GGraph m_ButtonColor;
		public const string URL = "ui://z5w1hlj1ka1w1p";

		public static SUI_C_Flush CreateInstance() {
			return (SUI_C_Flush)UIPackage.CreateObject("Z_Main", "C_Flush");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_ButtonColor = (GGraph)GetChild("ButtonColor");
		}
	}
}
