/*
 * Component for item Danmaku holding two children of the same container type and two transitions,
 * t0 and t1. Both container casts require those children to have been created as
 * SUI_Danmaku_Container.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Danmaku : GComponent {
		public SUI_Danmaku_Container m_Container_0;
		public SUI_Danmaku_Container m_Container_1;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://z5w1hlj1d3362g";

		public static SUI_Danmaku CreateInstance() {
			return (SUI_Danmaku)UIPackage.CreateObject("Z_Main", "Danmaku");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_Container_0 = (SUI_Danmaku_Container)GetChild("Container_0");
			m_Container_1 = (SUI_Danmaku_Container)GetChild("Container_1");
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
		}
	}
}
