/*
 * Button wrapper for Task_title. After the base GButton build, it caches the c1 controller and the
 * huodong_dian child, which it types only as a plain GComponent.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Task_title : GButton
	{
		public Controller m_c1;
		public GComponent m_huodong_dian;
		public const string URL = "ui://dpmuoivyc0a9";

		public static SUI_Task_title CreateInstance()
		{
			return (SUI_Task_title)UIPackage.CreateObject("Z_Task_Chit", "Task_title");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_huodong_dian = (GComponent)GetChild("huodong_dian");
		}
	}
}
