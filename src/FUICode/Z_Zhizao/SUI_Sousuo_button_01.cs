/*
 * Button wrapper for Sousuo_button_01 that caches its two text fields, font_01 and font_02, after
 * the base GButton build. CreateInstance's cast holds only when this type is registered for URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_button_01 : GButton
	{
		public GTextField m_font_01;
		public GTextField m_font_02;
		public const string URL = "ui://rhtwsl3wg5tdy";

		public static SUI_Sousuo_button_01 CreateInstance()
		{
			return (SUI_Sousuo_button_01)UIPackage.CreateObject("Z_Zhizao", "Sousuo_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
