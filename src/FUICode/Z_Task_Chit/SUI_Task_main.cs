/*
 * Wraps the Task_main component, which holds three SUI_Task_title buttons and three lists.
 * ConstructFromXML caches each of them by child name after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Task_main : GComponent
	{
		public SUI_Task_title m_title_1;
		public SUI_Task_title m_title_2;
		public SUI_Task_title m_title_3;
		public GList m_list_01;
		public GList m_list_02;
		public GList m_list_03;
		public const string URL = "ui://dpmuoivyc0a8";

		public static SUI_Task_main CreateInstance()
		{
			return (SUI_Task_main)UIPackage.CreateObject("Z_Task_Chit", "Task_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// These casts succeed only because the binder registered SUI_Task_title for its URL,
			// so FairyGUI created the title children as that subclass.
			m_title_1 = (SUI_Task_title)GetChild("title_1");
			m_title_2 = (SUI_Task_title)GetChild("title_2");
			m_title_3 = (SUI_Task_title)GetChild("title_3");
			m_list_01 = (GList)GetChild("list_01");
			m_list_02 = (GList)GetChild("list_02");
			m_list_03 = (GList)GetChild("list_03");
		}
	}
}
