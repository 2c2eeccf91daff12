/*
 * Wraps the Ttt_main_door component. It caches the c1 controller and the text field named n3 after
 * the base build, for callers to set state and text.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_main_door : GComponent
	{
		public Controller m_c1;
		public GTextField m_n3;
		public const string URL = "ui://w3tq8hbnm6";

		public static SUI_Ttt_main_door CreateInstance()
		{
			return (SUI_Ttt_main_door)UIPackage.CreateObject("Z_Ttt", "Ttt_main_door");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n3 = (GTextField)GetChild("n3");
		}
	}
}
