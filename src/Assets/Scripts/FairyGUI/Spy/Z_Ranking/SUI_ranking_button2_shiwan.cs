/*
 * Typed wrapper for the Z_Ranking button ranking_button2_shiwan. It caches the button controller,
 * two images and the font_02 text field when the package constructs it.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_ranking_button2_shiwan : FairyGUI.GButton
    {
        public FairyGUI.Controller m_button;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GImage m_n2;
        public FairyGUI.GTextField m_font_02;
        public const string URL = "ui://22m39x7ktkgu2z";

        public static SUI_ranking_button2_shiwan CreateInstance()
        {
            // Works only after BindAll has registered URL for this class. Calling it earlier gets
            // a plain GButton from the package, and the cast throws InvalidCastException.
            return (SUI_ranking_button2_shiwan)UIPackage.CreateObject("Z_Ranking", "ranking_button2_shiwan");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_n2 = (FairyGUI.GImage)base.GetChild("n2");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
        }
    }
}
