/*
 * Component for item C_GameHelp holding a bg image, a font_02 text field and a list. The fields
 * are filled by name lookup only after base.ConstructFromXML has created the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_GameHelp : GComponent {
		public GImage m_bg;
		public GTextField m_font_02;
		public GList m_list;
		public const string URL = "ui://z5w1hlj1b2x72l";

		public static SUI_C_GameHelp CreateInstance() {
			return (SUI_C_GameHelp)UIPackage.CreateObject("Z_Main", "C_GameHelp");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_bg = (GImage)GetChild("bg");
			m_font_02 = (GTextField)GetChild("font_02");
			m_list = (GList)GetChild("list");
		}
	}
}
