/*
 * Typed wrapper for the Z_Shop button Shop_button_01_1. It caches the button controller, three
 * images (n1, n2, n5) and the font_02 text field, and SUI_Shop_ban_01 uses it as buybuttonGold.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_button_01_1 : FairyGUI.GButton
    {
        public FairyGUI.Controller m_button;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GImage m_n2;
        public FairyGUI.GTextField m_font_02;
        public FairyGUI.GImage m_n5;
        public const string URL = "ui://cn5y029uhghtj";

        public static SUI_Shop_button_01_1 CreateInstance()
        {
            return (SUI_Shop_button_01_1)UIPackage.CreateObject("Z_Shop", "Shop_button_01_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // GButton drives the "button" controller for its pressed and hover states. A missing
            // child name below leaves that field null instead of failing.
            this.m_button = base.GetController("button");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_n2 = (FairyGUI.GImage)base.GetChild("n2");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
            this.m_n5 = (FairyGUI.GImage)base.GetChild("n5");
        }
    }
}
