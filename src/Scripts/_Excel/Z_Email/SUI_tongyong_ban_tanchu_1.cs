/*
 * Gives typed access to tongyong_ban_tanchu_1, a popup body in the Z_Email package.
 * ConstructFromXML stores its controller, background image, close button, title and rich-text
 * fields, two typed email buttons and the OpenPanel and ClosePanel transitions.
 * SUI_tongyong_ban_tanchu_main embeds this component as a child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_tongyong_ban_tanchu_1 : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GButton m_friend_button_close01;
		public GTextField m_font_01;
		public GRichTextField m_font_02;
		public SUI_email_button_06 m_email_button_06;
		public SUI_email_button_12 m_email_button_12;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		/// <summary>
		/// BindAll registers this id, so both CreateInstance and the parent's GetChild return this
		/// class.
		/// </summary>
		public const string URL = "ui://x0njwcsrb4ed104";

		public static SUI_tongyong_ban_tanchu_1 CreateInstance()
		{
			return (SUI_tongyong_ban_tanchu_1)UIPackage.CreateObject("Z_Email", "tongyong_ban_tanchu_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_friend_button_close01 = (GButton)GetChild("friend_button_close01");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GRichTextField)GetChild("font_02");
			m_email_button_06 = (SUI_email_button_06)GetChild("email_button_06");
			m_email_button_12 = (SUI_email_button_12)GetChild("email_button_12");
			// Transitions are looked up by name. If a name is missing from the package, the field
			// is null.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
