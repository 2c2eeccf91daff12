/*
 * Typed wrapper for main_button_email in Z_Main, adding a c1 controller and an embedded
 * SUI_main_hongdou to the usual button controller and n1/n2 images; SUI_main_main holds it as
 * m_main_button_email.
 */
namespace Spy.Z_Main
{
	public class SUI_main_button_email : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public Spy.Z_Main.SUI_main_hongdou m_main_hongdou;
		public const string URL = "ui://z5w1hlj1hb0mh";

		public SUI_main_button_email()
		{
		}

		public static SUI_main_button_email CreateInstance()
		{
			return (SUI_main_button_email)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_button_email"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			m_n2 = (FairyGUI.GImage)(GetChild("n2"));
			// This cast has the same dependence on the SUI_main_hongdou binding as in
			// main_button_down.
			m_main_hongdou = (Spy.Z_Main.SUI_main_hongdou)(GetChild("main_hongdou"));
		}
	}
}
