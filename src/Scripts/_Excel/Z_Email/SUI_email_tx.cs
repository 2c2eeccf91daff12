/*
 * Gives typed access to the Z_Email button item email_tx. Because it extends GButton, the base
 * construction prepares the button before ConstructFromXML stores its controller, images, loader
 * and text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_tx : GButton
	{
		public Controller m_button;
		public GImage m_n0;
		public GLoader m_zzq_tx;
		public GTextField m_font_02;
		public GImage m_n3;
		public GImage m_n4;
		public const string URL = "ui://x0njwcsrfyu2zx";

		public static SUI_email_tx CreateInstance()
		{
			return (SUI_email_tx)UIPackage.CreateObject("Z_Email", "email_tx");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller named "button" is the one GButton uses for its pressed and selected
			// states.
			m_button = GetController("button");
			m_n0 = (GImage)GetChild("n0");
			m_zzq_tx = (GLoader)GetChild("zzq_tx");
			m_font_02 = (GTextField)GetChild("font_02");
			m_n3 = (GImage)GetChild("n3");
			m_n4 = (GImage)GetChild("n4");
		}
	}
}
