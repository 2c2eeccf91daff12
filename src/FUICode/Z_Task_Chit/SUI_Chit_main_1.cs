/*
 * FairyGUI binding for the Chit_main_1 body. It caches a list, a text field, a text input, two
 * plain buttons and two nested bindings. The child named ranking_ban_06 is typed as the emoticon
 * component, so its field name follows the child's name rather than its type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_main_1 : GComponent
	{
		public GList m_list_01;
		public GTextField m_font_01;
		public GTextInput m_font_02;
		public SUI_Task_button_04 m_Task_button_04;
		public GButton m_email_button_08;
		public SUI_Chit_button_Emoticon m_ranking_ban_06;
		public GButton m_friend_button_close01;
		public const string URL = "ui://dpmuoivyc0a1";

		public static SUI_Chit_main_1 CreateInstance()
		{
			return (SUI_Chit_main_1)UIPackage.CreateObject("Z_Task_Chit", "Chit_main_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_01 = (GList)GetChild("list_01");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextInput)GetChild("font_02");
			m_Task_button_04 = (SUI_Task_button_04)GetChild("Task_button_04");
			m_email_button_08 = (GButton)GetChild("email_button_08");
			m_ranking_ban_06 = (SUI_Chit_button_Emoticon)GetChild("ranking_ban_06");
			m_friend_button_close01 = (GButton)GetChild("friend_button_close01");
		}
	}
}
