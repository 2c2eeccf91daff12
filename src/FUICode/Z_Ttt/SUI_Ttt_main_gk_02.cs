/*
 * Wraps Ttt_main_gk_02, which holds two SUI_Ttt_main_door children named Ttt_main_door and
 * Ttt_main_door1. Both are cached after the base build and cast through the type that Z_TttBinder
 * registers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_main_gk_02 : GComponent
	{
		public SUI_Ttt_main_door m_Ttt_main_door;
		public SUI_Ttt_main_door m_Ttt_main_door1;
		public const string URL = "ui://w3tq8hbnm5";

		public static SUI_Ttt_main_gk_02 CreateInstance()
		{
			return (SUI_Ttt_main_gk_02)UIPackage.CreateObject("Z_Ttt", "Ttt_main_gk_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Ttt_main_door = (SUI_Ttt_main_door)GetChild("Ttt_main_door");
			m_Ttt_main_door1 = (SUI_Ttt_main_door)GetChild("Ttt_main_door1");
		}
	}
}
