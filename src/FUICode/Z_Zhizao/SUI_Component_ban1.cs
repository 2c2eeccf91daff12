/*
 * Typed wrapper for Component_ban1 with no cached children. CreateInstance's cast holds only when
 * this type is registered for URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Component_ban1 : GComponent
	{
		public const string URL = "ui://rhtwsl3wj5jz19";

		public static SUI_Component_ban1 CreateInstance()
		{
			return (SUI_Component_ban1)UIPackage.CreateObject("Z_Zhizao", "Component_ban1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
