/*
 * Typed view of a wrapper holding button gk_black and the inner SUI_email_main_write_1 panel, both
 * resolved by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_write : GComponent
    {
        public GButton m_gk_black;
        public SUI_email_main_write_1 m_email_main_write_1;
        public const string URL = "ui://x0njwcsrokl310b";

        public static SUI_email_main_write CreateInstance()
        {
            return (SUI_email_main_write) UIPackage.CreateObject("Z_Email", "email_main_write");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_gk_black = (GButton) base.GetChild("gk_black");
            // A child of another type under this name throws InvalidCastException.
            this.m_email_main_write_1 = (SUI_email_main_write_1) base.GetChild("email_main_write_1");
        }
    }
}
