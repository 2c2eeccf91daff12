/*
 * Typed view of a panel with a list, a SUI_email_xuanze_1 child, two typed buttons n14 and n15, a
 * close button, text fields, and the open and close transitions. ConstructFromXML resolves every
 * part by name once the base call has built the children, so the list and buttons exist only after
 * construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_gkfenxiang_1 : GComponent
    {
        public GImage m_n0;
        public GList m_list_01;
        public GButton m_friend_button_close01;
        public SUI_email_xuanze_1 m_xuanze;
        public GTextField m_font_01;
        public GTextField m_font_02;
        public SUI_email_button_06 m_n14;
        public SUI_email_button_07 m_n15;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://x0njwcsrfyu2zv";

        public static SUI_email_main_gkfenxiang_1 CreateInstance()
        {
            return (SUI_email_main_gkfenxiang_1) UIPackage.CreateObject("Z_Email", "email_main_gkfenxiang_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            // A GList holds items created at run time, for example through its itemRenderer and
            // numItems.
            this.m_list_01 = (GList) base.GetChild("list_01");
            this.m_friend_button_close01 = (GButton) base.GetChild("friend_button_close01");
            this.m_xuanze = (SUI_email_xuanze_1) base.GetChild("xuanze");
            this.m_font_01 = (GTextField) base.GetChild("font_01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            // n14 and n15 are typed as different button classes, so each cast must match its own
            // item.
            this.m_n14 = (SUI_email_button_06) base.GetChild("n14");
            this.m_n15 = (SUI_email_button_07) base.GetChild("n15");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
