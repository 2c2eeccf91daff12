/*
 * Typed wrapper for the Z_Shop component Shop_button_02_Anim. It holds the child n9, typed as
 * SUI_Shop_button_07, and the transition t0, which callers play to run the animation.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_button_02_Anim : FairyGUI.GComponent
    {
        public SUI_Shop_button_07 m_n9;
        public FairyGUI.Transition m_t0;
        public const string URL = "ui://cn5y029ugedqk";

        public static SUI_Shop_button_02_Anim CreateInstance()
        {
            return (SUI_Shop_button_02_Anim)UIPackage.CreateObject("Z_Shop", "Shop_button_02_Anim");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n9 = (SUI_Shop_button_07)base.GetChild("n9");
            // GetTransition returns null when no transition named t0 exists, so m_t0 should be
            // checked before Play is called on it.
            this.m_t0 = base.GetTransition("t0");
        }
    }
}
