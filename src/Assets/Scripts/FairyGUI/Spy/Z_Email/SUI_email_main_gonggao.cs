/*
 * Typed view of a panel with an image, a list, a text field, and the OpenPanel and ClosePanel
 * transitions, each fetched by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_main_gonggao : GComponent
    {
        public GImage m_;
        public GList m_list_01;
        public GTextField m_font_02;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://x0njwcsrkszh10s";

        public static SUI_email_main_gonggao CreateInstance()
        {
            return (SUI_email_main_gonggao) UIPackage.CreateObject("Z_Email", "email_main_gonggao");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_ = (GImage) base.GetChild("");
            // No list items are built here; the GList creates them when its item count or renderer
            // is set.
            this.m_list_01 = (GList) base.GetChild("list_01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
