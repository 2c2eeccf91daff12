/*
 * Gives typed access to the Z_Email item email_main_xiangqing_1. CreateInstance builds it from the
 * package. When FairyGUI constructs it, ConstructFromXML stores its image, list, buttons, text
 * field and the OpenPanel and ClosePanel transitions in public fields, which stay null until then.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_main_xiangqing_1 : GComponent
	{
		public GImage m_n0;
		public GList m_list_01;
		public SUI_email_button_05 m_email_button_05;
		public GButton m_friend_button_close01;
		public GTextField m_font_02;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://x0njwcsre3z1zr";

		public static SUI_email_main_xiangqing_1 CreateInstance()
		{
			// The cast succeeds only if Z_EmailBinder.BindAll has already mapped URL to this
			// class. Otherwise CreateObject returns a plain component and the cast throws.
			return (SUI_email_main_xiangqing_1)UIPackage.CreateObject("Z_Email", "email_main_xiangqing_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_list_01 = (GList)GetChild("list_01");
			m_email_button_05 = (SUI_email_button_05)GetChild("email_button_05");
			m_friend_button_close01 = (GButton)GetChild("friend_button_close01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
