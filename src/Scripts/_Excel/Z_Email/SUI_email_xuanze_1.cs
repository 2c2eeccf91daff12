/*
 * Gives typed access to email_xuanze_1, which wraps an email_xuanze child and a text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_xuanze_1 : GComponent
	{
		public SUI_email_xuanze m_email_xuanze;
		public GTextField m_font_03;
		public const string URL = "ui://x0njwcsrhhdm10p";

		public static SUI_email_xuanze_1 CreateInstance()
		{
			return (SUI_email_xuanze_1)UIPackage.CreateObject("Z_Email", "email_xuanze_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The cast needs email_xuanze registered to SUI_email_xuanze, which BindAll does
			// through that class's URL.
			m_email_xuanze = (SUI_email_xuanze)GetChild("email_xuanze");
			m_font_03 = (GTextField)GetChild("font_03");
		}
	}
}
