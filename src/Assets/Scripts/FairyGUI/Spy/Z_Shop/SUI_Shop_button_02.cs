/*
 * Typed wrapper for the Z_Shop item Shop_button_02, which is derived from GComponent. It caches
 * the controllers button and c1, the font_02 text field, the icon image, the mask graph and an
 * animated child. The animation is reached through m_Anim, then that object's m_Anim, then its t0
 * transition.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_button_02 : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_button;
        public FairyGUI.Controller m_c1;
        public SUI_Shop_button_02_anim_button m_Anim;
        public FairyGUI.GTextField m_font_02;
        public FairyGUI.GImage m_icon;
        public FairyGUI.GGraph m_mask;
        public const string URL = "ui://cn5y029ug5mw7";

        public static SUI_Shop_button_02 CreateInstance()
        {
            return (SUI_Shop_button_02)UIPackage.CreateObject("Z_Shop", "Shop_button_02");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_c1 = base.GetController("c1");
            // This child must have been created as SUI_Shop_button_02_anim_button, which requires
            // its URL to be registered before this component is built. Otherwise the cast throws
            // during construction.
            this.m_Anim = (SUI_Shop_button_02_anim_button)base.GetChild("Anim");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
            this.m_icon = (FairyGUI.GImage)base.GetChild("icon");
            this.m_mask = (FairyGUI.GGraph)base.GetChild("mask");
        }
    }
}
