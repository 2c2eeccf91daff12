/*
 * Gives typed access to email_xuanze. ConstructFromXML stores its c1 controller and two images
 * after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_xuanze : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public const string URL = "ui://x0njwcsrfyu2zw";

		public static SUI_email_xuanze CreateInstance()
		{
			return (SUI_email_xuanze)UIPackage.CreateObject("Z_Email", "email_xuanze");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller c1's pages are defined in the package. Code sets its selected index to
			// switch what this item shows.
			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
		}
	}
}
