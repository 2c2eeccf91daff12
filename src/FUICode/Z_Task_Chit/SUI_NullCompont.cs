/*
 * Wraps the NullCompont component. After the base class builds the children from the package XML,
 * it stores the SwitchButton child cast to SUI_Chit_button_01.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_NullCompont : GComponent
	{
		public SUI_Chit_button_01 m_SwitchButton;
		public const string URL = "ui://dpmuoivyc0a2";

		public static SUI_NullCompont CreateInstance()
		{
			return (SUI_NullCompont)UIPackage.CreateObject("Z_Task_Chit", "NullCompont");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_SwitchButton = (SUI_Chit_button_01)GetChild("SwitchButton");
		}
	}
}
