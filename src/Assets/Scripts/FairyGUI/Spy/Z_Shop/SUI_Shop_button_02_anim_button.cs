/*
 * Typed wrapper for the Z_Shop button Shop_button_02_anim_button. Its only content is the button
 * controller and the Anim child, and it sits between SUI_Shop_button_02 and the component that
 * owns the t0 transition.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_button_02_anim_button : FairyGUI.GButton
    {
        public FairyGUI.Controller m_button;
        public SUI_Shop_button_02_Anim m_Anim;
        public const string URL = "ui://cn5y029ugedql";

        public static SUI_Shop_button_02_anim_button CreateInstance()
        {
            return (SUI_Shop_button_02_anim_button)UIPackage.CreateObject("Z_Shop", "Shop_button_02_anim_button");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            // The cast requires SUI_Shop_button_02_Anim to be registered for its URL first. If the
            // child is missing, m_Anim stays null and the transition cannot be reached through
            // this object.
            this.m_Anim = (SUI_Shop_button_02_Anim)base.GetChild("Anim");
        }
    }
}
