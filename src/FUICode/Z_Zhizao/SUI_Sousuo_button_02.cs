/*
 * Button wrapper for Sousuo_button_02 that caches its two text fields, font_01 and font_02, after
 * the base GButton build. CreateInstance's cast holds only when this type is registered for URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_button_02 : GButton
	{
		public GTextField m_font_01;
		public GTextField m_font_02;
		public const string URL = "ui://rhtwsl3wg5tdz";

		public static SUI_Sousuo_button_02 CreateInstance()
		{
			return (SUI_Sousuo_button_02)UIPackage.CreateObject("Z_Zhizao", "Sousuo_button_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
