/*
 * Typed wrapper for ComboBox1_popup with no cached children. Its ConstructFromXML only defers to
 * the GComponent base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_ComboBox1_popup : GComponent
	{
		public const string URL = "ui://rhtwsl3wg5tdv";

		public static SUI_ComboBox1_popup CreateInstance()
		{
			return (SUI_ComboBox1_popup)UIPackage.CreateObject("Z_Zhizao", "ComboBox1_popup");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
