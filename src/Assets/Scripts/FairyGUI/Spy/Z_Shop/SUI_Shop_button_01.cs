/*
 * Typed wrapper for the Z_Shop button Shop_button_01. When the package builds it, ConstructFromXML
 * caches the button controller, the images n1 and n2, and two text fields, font_01 and font_02.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_button_01 : FairyGUI.GButton
    {
        public FairyGUI.Controller m_button;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GImage m_n2;
        public FairyGUI.GTextField m_font_01;
        public FairyGUI.GTextField m_font_02;
        public const string URL = "ui://cn5y029ug5mw6";

        public static SUI_Shop_button_01 CreateInstance()
        {
            // The cast succeeds only if URL was registered for this class before creation, which
            // is also what SUI_Shop_ban_01's buybuttonMoney cast relies on.
            return (SUI_Shop_button_01)UIPackage.CreateObject("Z_Shop", "Shop_button_01");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_n2 = (FairyGUI.GImage)base.GetChild("n2");
            this.m_font_01 = (FairyGUI.GTextField)base.GetChild("font_01");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
        }
    }
}
