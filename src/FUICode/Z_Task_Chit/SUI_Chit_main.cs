/*
 * FairyGUI binding for Chit_main. It caches controller c1 and two nested components; both casts
 * need their types registered before this component is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_main : GComponent
	{
		public Controller m_c1;
		public SUI_Chit_main_1 m_Chit_main_1;
		public SUI_NullCompont m_NullCompont;
		public const string URL = "ui://dpmuoivyc0a0";

		public static SUI_Chit_main CreateInstance()
		{
			return (SUI_Chit_main)UIPackage.CreateObject("Z_Task_Chit", "Chit_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Chit_main_1 = (SUI_Chit_main_1)GetChild("Chit_main_1");
			m_NullCompont = (SUI_NullCompont)GetChild("NullCompont");
		}
	}
}
