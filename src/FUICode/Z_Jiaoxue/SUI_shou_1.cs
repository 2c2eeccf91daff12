/*
 * Wraps the shou_1 component and binds its n0 image and its transition; unlike its siblings, this
 * transition is named t1, not t0.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_shou_1 : GComponent
	{
		public GImage m_n0;
		public Transition m_t1;
		public const string URL = "ui://27eydk0efmcqt";

		public static SUI_shou_1 CreateInstance()
		{
			return (SUI_shou_1)UIPackage.CreateObject("Z_Jiaoxue", "shou_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_t1 = GetTransition("t1");
		}
	}
}
