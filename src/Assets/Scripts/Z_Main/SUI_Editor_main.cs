/*
 * Typed view of the Z_Main item Editor_main: four controllers, two images, four sub-panels kept as
 * plain GComponent, header buttons and a heart widget of custom classes, two AnimComponent
 * children, a list, and four in and out transitions. ConstructFromXML lets the base class build
 * the tree first and then caches each part by name, so these fields hold nothing before
 * construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Editor_main : GComponent {
		public Controller m_c_1;
		public Controller m_c_2;
		public Controller m_c_3;
		public Controller m_c_4;
		public GImage m_n0;
		public GImage m_main_ban_02;
		public GComponent m_Shop_main;
		public GComponent m_Sousuo_main;
		public GComponent m_Zhizao_main;
		public GComponent m_player_main;
		public SUI_main_button_back m_main_button_back;
		public SUI_main_button_email m_main_button_email;
		public SUI_main_button_set m_main_button_set;
		public SUI_main_heart m_main_heart;
		public SUI_AnimComponent m_AnimOut;
		public SUI_AnimComponent m_AnimIn;
		public GList m_list_01;
		public Transition m_t_Out_Right;
		public Transition m_t_Out_Left;
		public Transition m_t_In_Right;
		public Transition m_t_In_Left;
		public const string URL = "ui://z5w1hlj1tkgu1f";

		public static SUI_Editor_main CreateInstance() {
			return (SUI_Editor_main)UIPackage.CreateObject("Z_Main", "Editor_main");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_c_1 = GetController("c_1");
			m_c_2 = GetController("c_2");
			m_c_3 = GetController("c_3");
			m_c_4 = GetController("c_4");
			m_n0 = (GImage)GetChild("n0");
			m_main_ban_02 = (GImage)GetChild("main_ban_02");
			// These four panels are cast to plain GComponent, so the cast accepts any component
			// subclass the package produces for them.
			m_Shop_main = (GComponent)GetChild("Shop_main");
			m_Sousuo_main = (GComponent)GetChild("Sousuo_main");
			m_Zhizao_main = (GComponent)GetChild("Zhizao_main");
			m_player_main = (GComponent)GetChild("player_main");
			// These casts need the children to have been created as the named SUI classes, and
			// they throw InvalidCastException otherwise.
			m_main_button_back = (SUI_main_button_back)GetChild("main_button_back");
			m_main_button_email = (SUI_main_button_email)GetChild("main_button_email");
			m_main_button_set = (SUI_main_button_set)GetChild("main_button_set");
			m_main_heart = (SUI_main_heart)GetChild("main_heart");
			m_AnimOut = (SUI_AnimComponent)GetChild("AnimOut");
			m_AnimIn = (SUI_AnimComponent)GetChild("AnimIn");
			m_list_01 = (GList)GetChild("list_01");
			m_t_Out_Right = GetTransition("t_Out_Right");
			m_t_Out_Left = GetTransition("t_Out_Left");
			m_t_In_Right = GetTransition("t_In_Right");
			m_t_In_Left = GetTransition("t_In_Left");
		}
	}
}
