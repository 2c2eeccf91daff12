/*
 * Gives typed access to email_main_youxiang, the widest Z_Email panel shown here. It has three
 * controllers, five typed email buttons, two lists, two text fields, a close button, a nested
 * announcement panel and open/close transitions. CreateInstance builds the item by package and
 * resource name, and FairyGUI then calls ConstructFromXML to fill every field by name. Caller code
 * works with the panel only through these fields, so they must not be read before construction has
 * finished.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_main_youxiang : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public Controller m_c3;
		public GImage m_n1;
		public SUI_email_button_01 m_email_button_01;
		public SUI_email_button_02 m_email_button_02;
		public SUI_email_button_03 m_email_button_03;
		public SUI_email_button_04 m_email_button_04;
		public GList m_list_01;
		public GList m_list_02;
		public GTextField m_font_02;
		public GTextField m_font_02_2;
		public GButton m_friend_button_close01;
		public SUI_email_button_02_1 m_email_button_02_1;
		public SUI_email_main_gonggao m_email_main_gonggao;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		/// <summary>
		/// Resource id that Z_EmailBinder.BindAll registers for this class. It must match the
		/// item's id in the package, or instances are not created as this type.
		/// </summary>
		public const string URL = "ui://x0njwcsr10fwza";

		public static SUI_email_main_youxiang CreateInstance()
		{
			return (SUI_email_main_youxiang)UIPackage.CreateObject("Z_Email", "email_main_youxiang");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base class sets itself up first. Then each field is looked up by its editor
			// name. GetChild yields null for an unknown name, and a child of a different type
			// makes the cast throw.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_c3 = GetController("c3");
			m_n1 = (GImage)GetChild("n1");
			m_email_button_01 = (SUI_email_button_01)GetChild("email_button_01");
			m_email_button_02 = (SUI_email_button_02)GetChild("email_button_02");
			m_email_button_03 = (SUI_email_button_03)GetChild("email_button_03");
			m_email_button_04 = (SUI_email_button_04)GetChild("email_button_04");
			m_list_01 = (GList)GetChild("list_01");
			m_list_02 = (GList)GetChild("list_02");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_02_2 = (GTextField)GetChild("font_02_2");
			m_friend_button_close01 = (GButton)GetChild("friend_button_close01");
			m_email_button_02_1 = (SUI_email_button_02_1)GetChild("email_button_02_1");
			// This child comes back as SUI_email_main_gonggao only because BindAll also registers
			// that item's URL. Without that, the cast fails.
			m_email_main_gonggao = (SUI_email_main_gonggao)GetChild("email_main_gonggao");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
