/*
 * Typed button wrapper for Sousuo_button_fdj with no cached children. CreateInstance's cast holds
 * only when this type is registered for URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_button_fdj : GButton
	{
		public const string URL = "ui://rhtwsl3wg5mw11";

		public static SUI_Sousuo_button_fdj CreateInstance()
		{
			return (SUI_Sousuo_button_fdj)UIPackage.CreateObject("Z_Zhizao", "Sousuo_button_fdj");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
