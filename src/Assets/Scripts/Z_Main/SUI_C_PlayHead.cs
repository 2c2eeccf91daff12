/*
 * Component for item C_PlayHead made of bg and x loaders, a text field and a nested C_PlayHead_1.
 * The nested cast works only if that child was created as SUI_C_PlayHead_1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_PlayHead : GComponent {
		public GLoader m_bg;
		public GLoader m_x;
		public GTextField m_text;
		public SUI_C_PlayHead_1 m_head;
		public const string URL = "ui://z5w1hlj1ka1w1t";

		public static SUI_C_PlayHead CreateInstance() {
			return (SUI_C_PlayHead)UIPackage.CreateObject("Z_Main", "C_PlayHead");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_bg = (GLoader)GetChild("bg");
			m_x = (GLoader)GetChild("x");
			m_text = (GTextField)GetChild("text");
			m_head = (SUI_C_PlayHead_1)GetChild("head");
		}
	}
}
