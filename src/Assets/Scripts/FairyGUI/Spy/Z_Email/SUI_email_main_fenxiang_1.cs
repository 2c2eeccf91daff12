/*
 * Typed view of a panel that holds a nested board component, a SUI_email_button_05, button
 * friend_button_close01, two images, a text field, and the OpenPanel and ClosePanel transitions.
 * CreateInstance has UIPackage build it. ConstructFromXML then fetches each part by name after the
 * base has created them.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_fenxiang_1 : GComponent
    {
        public GImage m_n0;
        public SUI_email_button_05 m_email_button_05;
        public GComponent m_board;
        public GImage m_n7;
        public GButton m_friend_button_close01;
        public GTextField m_font_02;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://x0njwcsrfyu2zt";

        public static SUI_email_main_fenxiang_1 CreateInstance()
        {
            return (SUI_email_main_fenxiang_1) UIPackage.CreateObject("Z_Email", "email_main_fenxiang_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_email_button_05 = (SUI_email_button_05) base.GetChild("email_button_05");
            // A plain GComponent, so its contents are reached through GetChild.
            this.m_board = (GComponent) base.GetChild("board");
            this.m_n7 = (GImage) base.GetChild("n7");
            this.m_friend_button_close01 = (GButton) base.GetChild("friend_button_close01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            // GetTransition returns null when the item has no transition of that name.
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
