/*
 * Extends GButton, so the base call keeps the button's own setup, and then binds the n1, n5 and n3
 * images and the t0 and t1 transitions to typed fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_zhiwen : GButton
	{
		public GImage m_n1;
		public GImage m_n5;
		public GImage m_n3;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://27eydk0eqnweg";

		public static SUI_Jiaoxue_zhiwen CreateInstance()
		{
			return (SUI_Jiaoxue_zhiwen)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_zhiwen");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_n5 = (GImage)GetChild("n5");
			m_n3 = (GImage)GetChild("n3");
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
		}
	}
}
