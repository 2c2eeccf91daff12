/*
 * Typed wrapper for the Zhizao_button_shop button in the Z_Main package; it has the same layout as
 * the gkzz button but is bound to its own URL.
 */
namespace Spy.Z_Main
{
	public class SUI_Zhizao_button_shop : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://z5w1hlj1tkgu1d";

		public SUI_Zhizao_button_shop()
		{
		}

		public static SUI_Zhizao_button_shop CreateInstance()
		{
			// This cast works only if URL is registered to this class by Z_MainBinder.BindAll;
			// otherwise the created object is a plain GButton and the cast throws.
			return (SUI_Zhizao_button_shop)(FairyGUI.UIPackage.CreateObject("Z_Main", "Zhizao_button_shop"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)(GetChild("n1"));
			m_n2 = (FairyGUI.GImage)(GetChild("n2"));
		}
	}
}
