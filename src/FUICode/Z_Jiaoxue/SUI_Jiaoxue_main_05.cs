/*
 * Wraps the Jiaoxue_main_05 component and binds its c1 controller, a SUI_shou wrapper and teach;
 * unlike the other main panels, teach here is the SUI_jiaoxue_dhy type itself.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_main_05 : GComponent
	{
		public Controller m_c1;
		public SUI_jiaoxue_dhy m_teach;
		public SUI_shou m_shou;
		public const string URL = "ui://27eydk0eatql15";

		public static SUI_Jiaoxue_main_05 CreateInstance()
		{
			return (SUI_Jiaoxue_main_05)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main_05");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_teach = (SUI_jiaoxue_dhy)GetChild("teach");
			m_shou = (SUI_shou)GetChild("shou");
		}
	}
}
