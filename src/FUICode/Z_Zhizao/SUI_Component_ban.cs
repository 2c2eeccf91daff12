/*
 * Typed wrapper for Component_ban with no cached children. CreateInstance's cast holds only when
 * this type is registered for URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Component_ban : GComponent
	{
		public const string URL = "ui://rhtwsl3wj5jz18";

		public static SUI_Component_ban CreateInstance()
		{
			return (SUI_Component_ban)UIPackage.CreateObject("Z_Zhizao", "Component_ban");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
