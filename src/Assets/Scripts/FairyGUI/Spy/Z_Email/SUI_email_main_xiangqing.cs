/*
 * Typed view of a wrapper holding button gk_black and the inner SUI_email_main_xiangqing_1 panel,
 * resolved by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_xiangqing : GComponent
    {
        public GButton m_gk_black;
        public SUI_email_main_xiangqing_1 m_email_main_xiangqing;
        public const string URL = "ui://x0njwcsrfgb4107";

        public static SUI_email_main_xiangqing CreateInstance()
        {
            // Throws InvalidCastException unless this class is bound as the item's extension.
            return (SUI_email_main_xiangqing) UIPackage.CreateObject("Z_Email", "email_main_xiangqing");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_gk_black = (GButton) base.GetChild("gk_black");
            this.m_email_main_xiangqing = (SUI_email_main_xiangqing_1) base.GetChild("email_main_xiangqing");
        }
    }
}
