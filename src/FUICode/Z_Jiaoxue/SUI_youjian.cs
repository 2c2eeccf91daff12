/*
 * Extends GButton and binds two images and two transitions, t0 and openAni, after the base class
 * has built the children; a transition name missing from the package leaves its field null.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_youjian : GButton
	{
		public GImage m_n1;
		public GImage m_jiaoxue_tb_04;
		public Transition m_t0;
		public Transition m_openAni;
		public const string URL = "ui://27eydk0eqnweh";

		public static SUI_youjian CreateInstance()
		{
			return (SUI_youjian)UIPackage.CreateObject("Z_Jiaoxue", "youjian");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_jiaoxue_tb_04 = (GImage)GetChild("jiaoxue_tb_04");
			m_t0 = GetTransition("t0");
			m_openAni = GetTransition("openAni");
		}
	}
}
