/*
 * Typed view of the Z_Main item GamePlay: three controllers, return and config header buttons,
 * editor and flush buttons, three loaders and three LoaderPoint graphs, a play head, a time
 * counter, a scale-screen button, and a mid-screen tip text with its background. Every field is
 * set by name after base.ConstructFromXML builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_GamePlay : GComponent {
		public Controller m_c1;
		public Controller m_c_flush;
		public Controller m_ctips;
		public SUI_main_button_back m_return;
		public SUI_main_button_set m_config;
		public GImage m_n2;
		public SUI_C_Editor m_eidtor;
		public SUI_C_Flush m_flush;
		public GLoader m_Loader_1;
		public GLoader m_Loader_2;
		public GLoader m_Loader_3;
		public GGraph m_LoaderPoint_1;
		public GGraph m_LoaderPoint_2;
		public GGraph m_LoaderPoint_3;
		public SUI_C_PlayHead m_Head;
		public GTextField m_timeCounter;
		public SUI_C_ScaleScreen m_scaleScreen;
		public GGraph m_midtipsbg;
		public GTextField m_midtips;
		public const string URL = "ui://z5w1hlj1ka1w1m";

		public static SUI_GamePlay CreateInstance() {
			return (SUI_GamePlay)UIPackage.CreateObject("Z_Main", "GamePlay");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c_flush = GetController("c_flush");
			m_ctips = GetController("ctips");
			m_return = (SUI_main_button_back)GetChild("return");
			m_config = (SUI_main_button_set)GetChild("config");
			m_n2 = (GImage)GetChild("n2");
			// The child name eidtor is looked up exactly as spelled, so the string must match the
			// package even if the field is renamed.
			m_eidtor = (SUI_C_Editor)GetChild("eidtor");
			m_flush = (SUI_C_Flush)GetChild("flush");
			// Loader_1 to Loader_3 and LoaderPoint_1 to LoaderPoint_3 are fetched as separate
			// children, and nothing here ties a loader to its point.
			m_Loader_1 = (GLoader)GetChild("Loader_1");
			m_Loader_2 = (GLoader)GetChild("Loader_2");
			m_Loader_3 = (GLoader)GetChild("Loader_3");
			m_LoaderPoint_1 = (GGraph)GetChild("LoaderPoint_1");
			m_LoaderPoint_2 = (GGraph)GetChild("LoaderPoint_2");
			m_LoaderPoint_3 = (GGraph)GetChild("LoaderPoint_3");
			m_Head = (SUI_C_PlayHead)GetChild("Head");
			m_timeCounter = (GTextField)GetChild("timeCounter");
			m_scaleScreen = (SUI_C_ScaleScreen)GetChild("scaleScreen");
			m_midtipsbg = (GGraph)GetChild("midtipsbg");
			m_midtips = (GTextField)GetChild("midtips");
		}
	}
}
