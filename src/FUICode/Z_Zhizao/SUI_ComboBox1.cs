/*
 * Typed wrapper for the ComboBox1 combo box. ConstructFromXML only runs the base build, and
 * CreateInstance casts the object that UIPackage creates.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_ComboBox1 : GComboBox
	{
		public const string URL = "ui://rhtwsl3wg5tdw";

		public static SUI_ComboBox1 CreateInstance()
		{
			return (SUI_ComboBox1)UIPackage.CreateObject("Z_Zhizao", "ComboBox1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
