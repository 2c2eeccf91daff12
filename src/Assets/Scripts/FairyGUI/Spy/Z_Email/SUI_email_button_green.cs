/*
 * Typed view of a button item with a state controller, one image and text field text, used as
 * ClearButton in SUI_Set_main_1. Its fields are filled by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_button_green : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GTextField m_text;
        public const string URL = "ui://x0njwcsrq1gl10q";

        public static SUI_email_button_green CreateInstance()
        {
            return (SUI_email_button_green) UIPackage.CreateObject("Z_Email", "email_button_green");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_text = (GTextField) base.GetChild("text");
        }
    }
}
