/*
 * Wraps the con_circle component and binds its n0 image and its t0 transition; a missing
 * transition name leaves m_t0 null.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_con_circle : GComponent
	{
		public GImage m_n0;
		public Transition m_t0;
		public const string URL = "ui://27eydk0ecd0314";

		public static SUI_con_circle CreateInstance()
		{
			return (SUI_con_circle)UIPackage.CreateObject("Z_Jiaoxue", "con_circle");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_t0 = GetTransition("t0");
		}
	}
}
