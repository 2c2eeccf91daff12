/*
 * Typed view of a component holding an image and a nested SUI_email_main_youxiang, both resolved
 * by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main : GComponent
    {
        public GImage m_n1;
        public SUI_email_main_youxiang m_email_main_youxiang;
        public const string URL = "ui://x0njwcsrb4ed100";

        public static SUI_email_main CreateInstance()
        {
            return (SUI_email_main) UIPackage.CreateObject("Z_Email", "email_main");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n1 = (GImage) base.GetChild("n1");
            // A child of another type under this name throws InvalidCastException; a missing name
            // leaves the field null.
            this.m_email_main_youxiang = (SUI_email_main_youxiang) base.GetChild("email_main_youxiang");
        }
    }
}
