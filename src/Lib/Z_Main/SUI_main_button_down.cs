/*
 * Typed wrapper for main_button_down in Z_Main: a button with controllers button and c1, two
 * loaders, two text fields and an embedded SUI_main_hongdou child.
 */
namespace Spy.Z_Main
{
	public class SUI_main_button_down : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_c1;
		public FairyGUI.GLoader m_image1;
		public FairyGUI.GLoader m_image2;
		public Spy.Z_Main.SUI_main_hongdou m_main_hongdou;
		public FairyGUI.GTextField m_text1;
		public FairyGUI.GTextField m_text2;
		public const string URL = "ui://z5w1hlj1b2x72k";

		public SUI_main_button_down()
		{
		}

		public static SUI_main_button_down CreateInstance()
		{
			return (SUI_main_button_down)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_button_down"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_image1 = (FairyGUI.GLoader)(GetChild("image1"));
			m_image2 = (FairyGUI.GLoader)(GetChild("image2"));
			// This cast depends on SUI_main_hongdou being registered for its URL in
			// Z_MainBinder.BindAll; otherwise the child is a plain GComponent and the cast throws
			// InvalidCastException.
			m_main_hongdou = (Spy.Z_Main.SUI_main_hongdou)(GetChild("main_hongdou"));
			m_text1 = (FairyGUI.GTextField)(GetChild("text1"));
			m_text2 = (FairyGUI.GTextField)(GetChild("text2"));
		}
	}
}
