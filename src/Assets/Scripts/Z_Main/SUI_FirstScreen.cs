/*
 * Typed view of the Z_Main item FirstScreen: controllers c1 and c2, two background loaders, create
 * and story buttons, a logo graph, a button list, two text fields, and the transitions Invisible,
 * DownButtonA and LogoA, all cached by name after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_FirstScreen : GComponent {
		public Controller m_c1;
		public Controller m_c2;
		public GLoader m_bg_2;
		public GLoader m_bg;
		public GGraph m_n3;
		public SUI_First_Create m_create;
		public SUI_First_Story m_story;
		public GGraph m_logo;
		public GTextField m_TestText;
		public SUI_First_ButtonList m_buttonList;
		public GTextField m_v;
		public Transition m_Invisible;
		public Transition m_DownButtonA;
		public Transition m_LogoA;
		public const string URL = "ui://z5w1hlj1gjoi1x";

		public static SUI_FirstScreen CreateInstance() {
			return (SUI_FirstScreen)UIPackage.CreateObject("Z_Main", "FirstScreen");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_bg_2 = (GLoader)GetChild("bg_2");
			m_bg = (GLoader)GetChild("bg");
			m_n3 = (GGraph)GetChild("n3");
			// create, story and buttonList must be built as their SUI classes for these casts to
			// pass, while the remaining children need only the base FairyGUI types.
			m_create = (SUI_First_Create)GetChild("create");
			m_story = (SUI_First_Story)GetChild("story");
			m_logo = (GGraph)GetChild("logo");
			m_TestText = (GTextField)GetChild("TestText");
			m_buttonList = (SUI_First_ButtonList)GetChild("buttonList");
			m_v = (GTextField)GetChild("v");
			m_Invisible = GetTransition("Invisible");
			m_DownButtonA = GetTransition("DownButtonA");
			m_LogoA = GetTransition("LogoA");
		}
	}
}
