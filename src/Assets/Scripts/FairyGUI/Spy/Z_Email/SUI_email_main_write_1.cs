/*
 * Typed view of a panel with an editable text input, two text fields, a SUI_email_button_09, a
 * close button, an image, and the open and close transitions. ConstructFromXML finds each by name
 * after the base call has created them.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_write_1 : GComponent
    {
        public GImage m_n0;
        public GButton m_friend_button_close01;
        public SUI_email_button_09 m_email_button_09;
        public GTextField m_font_02;
        public GTextInput m_font_03;
        public GTextField m_font_01;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://x0njwcsrokl3109";

        public static SUI_email_main_write_1 CreateInstance()
        {
            return (SUI_email_main_write_1) UIPackage.CreateObject("Z_Email", "email_main_write_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_friend_button_close01 = (GButton) base.GetChild("friend_button_close01");
            this.m_email_button_09 = (SUI_email_button_09) base.GetChild("email_button_09");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            // font_03 is a GTextInput, so unlike the other font_ fields it accepts typed text,
            // which is read back through its text property.
            this.m_font_03 = (GTextInput) base.GetChild("font_03");
            this.m_font_01 = (GTextField) base.GetChild("font_01");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
