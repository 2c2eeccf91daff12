/*
 * Typed wrapper for the Z_Shop button Shop_button_03. After the package builds it,
 * ConstructFromXML caches its button controller and the images n1 and n2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Shop
{
    public class SUI_Shop_button_03 : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://cn5y029ug5mw8";

        public static SUI_Shop_button_03 CreateInstance()
        {
            return (SUI_Shop_button_03)UIPackage.CreateObject("Z_Shop", "Shop_button_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // A missing controller or child name leaves its field null, and a child of another
            // type makes the GImage cast throw.
            this.m_button = this.GetController("button");
            this.m_n1 = (GImage)this.GetChild("n1");
            this.m_n2 = (GImage)this.GetChild("n2");
        }
    }
}
