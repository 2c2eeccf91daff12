/*
 * Gives typed access to email_xiangqing_1, a Z_Email component with no controllers or transitions.
 * ConstructFromXML only stores its five text children by name after the base class is set up.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_email_xiangqing_1 : GComponent
	{
		public GTextField m_font_01;
		public GTextField m_font_02_;
		public GTextField m_font_03;
		public GTextField m_font_04;
		/// <summary>
		/// This is a different child from m_font_02_. Its name has no trailing underscore, and it
		/// is cast to the rich-text type, so the wrong name or type here throws or yields null.
		/// </summary>
		public GRichTextField m_font_02;
		public const string URL = "ui://x0njwcsre3z1zs";

		public static SUI_email_xiangqing_1 CreateInstance()
		{
			return (SUI_email_xiangqing_1)UIPackage.CreateObject("Z_Email", "email_xiangqing_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02_ = (GTextField)GetChild("font_02_");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_02 = (GRichTextField)GetChild("font_02");
		}
	}
}
