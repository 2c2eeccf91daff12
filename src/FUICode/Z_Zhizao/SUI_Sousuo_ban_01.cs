/*
 * Wraps Sousuo_ban_01 and caches its font_02 child after the base build. The child is an editable
 * GTextInput, so callers can read what the user types.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_ban_01 : GComponent
	{
		public GTextInput m_font_02;
		public const string URL = "ui://rhtwsl3wg5mw10";

		public static SUI_Sousuo_ban_01 CreateInstance()
		{
			return (SUI_Sousuo_ban_01)UIPackage.CreateObject("Z_Zhizao", "Sousuo_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_02 = (GTextInput)GetChild("font_02");
		}
	}
}
