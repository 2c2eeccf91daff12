/*
 * Component for item First_ButtonList that pairs each of three buttons, facebook, google and
 * tourist, with a controller and a transition of matching name, and also holds an ios controller.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_First_ButtonList : GComponent {
		public Controller m_c_facebook;
		public Controller m_c_google;
		public Controller m_c_tourist;
		public Controller m_ios;
		public SUI_First_Button_Facebook m_facebook;
		public SUI_First_Button_Google m_google;
		public SUI_First_Button_Tourist m_tourist;
		public Transition m_t_facebook;
		public Transition m_t_google;
		public Transition m_t_tourist;
		public const string URL = "ui://z5w1hlj1gjoi28";

		public static SUI_First_ButtonList CreateInstance() {
			return (SUI_First_ButtonList)UIPackage.CreateObject("Z_Main", "First_ButtonList");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			// Each controller name must match one defined on this item. The ios controller has no
			// matching button or transition here.
			m_c_facebook = GetController("c_facebook");
			m_c_google = GetController("c_google");
			m_c_tourist = GetController("c_tourist");
			m_ios = GetController("ios");
			m_facebook = (SUI_First_Button_Facebook)GetChild("facebook");
			m_google = (SUI_First_Button_Google)GetChild("google");
			m_tourist = (SUI_First_Button_Tourist)GetChild("tourist");
			m_t_facebook = GetTransition("t_facebook");
			m_t_google = GetTransition("t_google");
			m_t_tourist = GetTransition("t_tourist");
		}
	}
}
