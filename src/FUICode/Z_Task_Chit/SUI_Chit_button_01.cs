/*
 * FairyGUI button binding for Chit_button_01. It caches no children; it only gives the registered
 * URL a type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_button_01 : GButton
	{
		public const string URL = "ui://dpmuoivyc0a3";

		public static SUI_Chit_button_01 CreateInstance()
		{
			return (SUI_Chit_button_01)UIPackage.CreateObject("Z_Task_Chit", "Chit_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
