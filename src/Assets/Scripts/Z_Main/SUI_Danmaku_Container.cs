/*
 * Component for item Danmaku_Container with an image graph and four point graphs numbered 1 to 4.
 * It is the type the Danmaku component expects for its Container_0 and Container_1 children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Danmaku_Container : GComponent {
		public GGraph m_image;
		public GGraph m_point_1;
		public GGraph m_point_2;
		public GGraph m_point_3;
		public GGraph m_point_4;
		public const string URL = "ui://z5w1hlj1f2lz2h";

		public static SUI_Danmaku_Container CreateInstance() {
			return (SUI_Danmaku_Container)UIPackage.CreateObject("Z_Main", "Danmaku_Container");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_image = (GGraph)GetChild("image");
			m_point_1 = (GGraph)GetChild("point_1");
			m_point_2 = (GGraph)GetChild("point_2");
			m_point_3 = (GGraph)GetChild("point_3");
			m_point_4 = (GGraph)GetChild("point_4");
		}
	}
}
