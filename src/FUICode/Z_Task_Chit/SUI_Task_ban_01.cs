/*
 * Typed wrapper for the Task_ban_01 panel. CreateInstance asks UIPackage for the item, and
 * FairyGUI then calls ConstructFromXML. That method looks up the c1 controller and each named
 * child once and caches them in public fields for other code to fill.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Task_ban_01 : GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_tb;
		public GLoader m_AwardIcon;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GTextField m_font_05;
		public GTextField m_font_06;
		public SUI_Task_button_01 m_Task_button_01;
		public SUI_Task_button_02 m_Task_button_02;
		public SUI_Task_button_03 m_Task_button_03;
		public const string URL = "ui://dpmuoivy7xnnl";

		public static SUI_Task_ban_01 CreateInstance()
		{
			return (SUI_Task_ban_01)UIPackage.CreateObject("Z_Task_Chit", "Task_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call creates the children from the XML, so it must come before any
			// GetChild. An absent child leaves its field null, and a child of another type makes
			// its cast throw.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_zzq_tb = (GLoader)GetChild("zzq_tb");
			m_AwardIcon = (GLoader)GetChild("AwardIcon");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_05 = (GTextField)GetChild("font_05");
			m_font_06 = (GTextField)GetChild("font_06");
			m_Task_button_01 = (SUI_Task_button_01)GetChild("Task_button_01");
			m_Task_button_02 = (SUI_Task_button_02)GetChild("Task_button_02");
			m_Task_button_03 = (SUI_Task_button_03)GetChild("Task_button_03");
		}
	}
}
