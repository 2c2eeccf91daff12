/*
 * Component for item C_PlayHead_1 caching an image loader, a ButtonColor graph and the transition
 * t0. Transitions come from GetTransition rather than GetChild because they are not display
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_C_PlayHead_1 : GComponent {
		public GLoader m_image;
		public GGraph m_ButtonColor;
		public Transition m_t0;
		public const string URL = "ui://z5w1hlj1ka1w1u";

		public static SUI_C_PlayHead_1 CreateInstance() {
			return (SUI_C_PlayHead_1)UIPackage.CreateObject("Z_Main", "C_PlayHead_1");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_image = (GLoader)GetChild("image");
			m_ButtonColor = (GGraph)GetChild("ButtonColor");
			m_t0 = GetTransition("t0");
		}
	}
}
