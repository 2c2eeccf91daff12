/*
 * Wraps the shou_3 component and binds its n0 image and t0 transition; SUI_Jiaoxue_main_03 uses it
 * for its shou_3 child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_shou_3 : GComponent
	{
		public GImage m_n0;
		public Transition m_t0;
		public const string URL = "ui://27eydk0emwym11";

		public static SUI_shou_3 CreateInstance()
		{
			return (SUI_shou_3)UIPackage.CreateObject("Z_Jiaoxue", "shou_3");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_t0 = GetTransition("t0");
		}
	}
}
