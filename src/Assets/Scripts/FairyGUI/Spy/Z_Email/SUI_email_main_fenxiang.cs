/*
 * Typed view of a wrapper component that holds button gk_black and the inner
 * SUI_email_main_fenxiang_1 panel, both fetched by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_fenxiang : GComponent
    {
        public GButton m_gk_black;
        public SUI_email_main_fenxiang_1 m_email_main_fenxiang;
        public const string URL = "ui://x0njwcsrfgb4105";

        public static SUI_email_main_fenxiang CreateInstance()
        {
            return (SUI_email_main_fenxiang) UIPackage.CreateObject("Z_Email", "email_main_fenxiang");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_gk_black = (GButton) base.GetChild("gk_black");
            // The child is named email_main_fenxiang but must be of the _1 panel type for this
            // cast to succeed.
            this.m_email_main_fenxiang = (SUI_email_main_fenxiang_1) base.GetChild("email_main_fenxiang");
        }
    }
}
