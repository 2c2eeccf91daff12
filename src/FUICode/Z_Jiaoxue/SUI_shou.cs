/*
 * Wraps the shou component and binds its n0 image and t0 transition; SUI_shou is shared by several
 * named children in the main panels.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_shou : GComponent
	{
		public GImage m_n0;
		public Transition m_t0;
		public const string URL = "ui://27eydk0eplcbj";

		public static SUI_shou CreateInstance()
		{
			return (SUI_shou)UIPackage.CreateObject("Z_Jiaoxue", "shou");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_t0 = GetTransition("t0");
		}
	}
}
