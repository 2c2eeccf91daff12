/*
 * Wraps Ttt_main_1, which nests three SUI_Ttt_main_gk_01 children and one SUI_Ttt_main_gk_02
 * child, cached by name after the base build. The casts depend on Z_TttBinder having registered
 * both gk types before this component is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_main_1 : GComponent
	{
		public SUI_Ttt_main_gk_01 m_Ttt_main_gk_01_1;
		public SUI_Ttt_main_gk_01 m_Ttt_main_gk_01_2;
		public SUI_Ttt_main_gk_01 m_Ttt_main_gk_01_3;
		public SUI_Ttt_main_gk_02 m_Ttt_main_gk_02;
		public const string URL = "ui://w3tq8hbnm3";

		public static SUI_Ttt_main_1 CreateInstance()
		{
			return (SUI_Ttt_main_1)UIPackage.CreateObject("Z_Ttt", "Ttt_main_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Ttt_main_gk_01_1 = (SUI_Ttt_main_gk_01)GetChild("Ttt_main_gk_01_1");
			m_Ttt_main_gk_01_2 = (SUI_Ttt_main_gk_01)GetChild("Ttt_main_gk_01_2");
			m_Ttt_main_gk_01_3 = (SUI_Ttt_main_gk_01)GetChild("Ttt_main_gk_01_3");
			m_Ttt_main_gk_02 = (SUI_Ttt_main_gk_02)GetChild("Ttt_main_gk_02");
		}
	}
}
