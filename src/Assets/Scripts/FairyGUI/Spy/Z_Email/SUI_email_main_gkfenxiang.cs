/*
 * Typed view of a wrapper holding button gk_black and the inner SUI_email_main_gkfenxiang_1 panel,
 * both fetched by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_gkfenxiang : GComponent
    {
        public GButton m_gk_black;
        public SUI_email_main_gkfenxiang_1 m_email_main_gkfenxiang;
        public const string URL = "ui://x0njwcsrfgb4106";

        public static SUI_email_main_gkfenxiang CreateInstance()
        {
            return (SUI_email_main_gkfenxiang) UIPackage.CreateObject("Z_Email", "email_main_gkfenxiang");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_gk_black = (GButton) base.GetChild("gk_black");
            // The child named email_main_gkfenxiang must be of the _1 panel type, or the cast
            // throws.
            this.m_email_main_gkfenxiang = (SUI_email_main_gkfenxiang_1) base.GetChild("email_main_gkfenxiang");
        }
    }
}
