/*
 * FairyGUI binding for Chit_ban_01 in Z_Task_Chit. ConstructFromXML looks up two controllers, c1
 * and c2, by name, and caches a loader and four text fields. The cached fields stay valid only
 * after construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_ban_01 : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GLoader m_zzq_flag;
		public GTextField m_font_01;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GTextField m_font_05;
		public const string URL = "ui://dpmuoivygq0qs";

		public static SUI_Chit_ban_01 CreateInstance()
		{
			return (SUI_Chit_ban_01)UIPackage.CreateObject("Z_Task_Chit", "Chit_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_zzq_flag = (GLoader)GetChild("zzq_flag");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_05 = (GTextField)GetChild("font_05");
		}
	}
}
