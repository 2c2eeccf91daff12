/*
 * Typed view of the slider grip button, resolving its controller and two images by name after base
 * construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_Set_tiao_grip : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://x0njwcsreoop10e";

        public static SUI_Set_tiao_grip CreateInstance()
        {
            return (SUI_Set_tiao_grip) UIPackage.CreateObject("Z_Email", "Set_tiao_grip");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // GButton switches its visual state through the controller named button, so this is
            // that state controller.
            this.m_button = base.GetController("button");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n2 = (GImage) base.GetChild("n2");
        }
    }
}
