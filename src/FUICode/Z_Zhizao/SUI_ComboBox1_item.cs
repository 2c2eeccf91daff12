/*
 * Typed button wrapper for ComboBox1_item with no cached children. Its ConstructFromXML only
 * defers to the GButton base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_ComboBox1_item : GButton
	{
		public const string URL = "ui://rhtwsl3wg5tdu";

		public static SUI_ComboBox1_item CreateInstance()
		{
			return (SUI_ComboBox1_item)UIPackage.CreateObject("Z_Zhizao", "ComboBox1_item");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
