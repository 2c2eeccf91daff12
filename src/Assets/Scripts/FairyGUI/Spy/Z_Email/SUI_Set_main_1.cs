/*
 * Binds a panel item of the Z_Email package to typed fields. CreateInstance asks UIPackage to
 * build the item, and during that build FairyGUI calls ConstructFromXML. That method first lets
 * the base create every child, then fetches the buttons, the text fields, two sliders of the same
 * type, and the OpenPanel and ClosePanel transitions by name. The fields stay null until
 * construction has run.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_Set_main_1 : GComponent
    {
        public GImage m_n0;
        public GButton m_friend_button_close01;
        public GTextField m_font_02;
        public SUI_email_button_green m_ClearButton;
        public SUI_email_button_11 m_email_button_11;
        public GTextField m_volume;
        public GTextField m_soundeffect;
        public SUI_Set_tiao m_Set_tiao_01;
        public SUI_Set_tiao m_Set_tiao_02;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://x0njwcsreoop10g";

        public static SUI_Set_main_1 CreateInstance()
        {
            return (SUI_Set_main_1) UIPackage.CreateObject("Z_Email", "Set_main_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Order matters here: the lookups below find nothing until the base has created the
            // children and transitions.
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_friend_button_close01 = (GButton) base.GetChild("friend_button_close01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            this.m_ClearButton = (SUI_email_button_green) base.GetChild("ClearButton");
            this.m_email_button_11 = (SUI_email_button_11) base.GetChild("email_button_11");
            this.m_volume = (GTextField) base.GetChild("volume");
            this.m_soundeffect = (GTextField) base.GetChild("soundeffect");
            this.m_Set_tiao_01 = (SUI_Set_tiao) base.GetChild("Set_tiao_01");
            this.m_Set_tiao_02 = (SUI_Set_tiao) base.GetChild("Set_tiao_02");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
