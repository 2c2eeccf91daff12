/*
 * Extends GButton and binds its controller named button, two images and two text fields. That
 * controller name matches the one GButton uses to drive its up, down and selected pages, so
 * changing its pages in the package changes the button's visual states.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_button_01 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public const string URL = "ui://rhtwsl3wtkguc";

		public static SUI_Zhizao_button_01 CreateInstance()
		{
			return (SUI_Zhizao_button_01)UIPackage.CreateObject("Z_Zhizao", "Zhizao_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
