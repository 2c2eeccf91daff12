/*
 * Typed wrapper for the Z_Ranking button ranking_button2_zan. It uses a controller named c1 rather
 * than "button", and when the package builds it, it caches four images (n5, n1, n6, n7) and the
 * font_02 text field.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_ranking_button2_zan : FairyGUI.GButton
    {
        public FairyGUI.Controller m_c1;
        public FairyGUI.GImage m_n5;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GTextField m_font_02;
        public FairyGUI.GImage m_n6;
        public FairyGUI.GImage m_n7;
        public const string URL = "ui://22m39x7kep5xy";

        public static SUI_ranking_button2_zan CreateInstance()
        {
            return (SUI_ranking_button2_zan)UIPackage.CreateObject("Z_Ranking", "ranking_button2_zan");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // This button keeps c1 rather than "button", so callers drive its visual states
            // through m_c1. A missing controller name leaves the field null.
            this.m_c1 = base.GetController("c1");
            this.m_n5 = (FairyGUI.GImage)base.GetChild("n5");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
            this.m_n6 = (FairyGUI.GImage)base.GetChild("n6");
            this.m_n7 = (FairyGUI.GImage)base.GetChild("n7");
        }
    }
}
