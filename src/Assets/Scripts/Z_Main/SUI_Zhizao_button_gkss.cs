/*
 * Button for item Zhizao_button_gkss with a button controller and images n1 and n2. Zhizao_button
 * expects this class for its Zhizao_button_gkss child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Zhizao_button_gkss : GButton {
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://z5w1hlj1tkgu1b";

		public static SUI_Zhizao_button_gkss CreateInstance() {
			return (SUI_Zhizao_button_gkss)UIPackage.CreateObject("Z_Main", "Zhizao_button_gkss");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
