/*
 * Wraps the Jiaoxue_dhk_main component and binds its c1 controller and teach child; teach must be
 * created as SUI_jiaoxue_dhy, or the cast in ConstructFromXML throws InvalidCastException.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_dhk_main : GComponent
	{
		public Controller m_c1;
		public SUI_jiaoxue_dhy m_teach;
		public const string URL = "ui://27eydk0ekxtwr";

		public static SUI_Jiaoxue_dhk_main CreateInstance()
		{
			return (SUI_Jiaoxue_dhk_main)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_dhk_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_teach = (SUI_jiaoxue_dhy)GetChild("teach");
		}
	}
}
