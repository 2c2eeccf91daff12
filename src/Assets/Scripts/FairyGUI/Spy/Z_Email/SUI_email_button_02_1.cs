/*
 * Typed view of a button item with the same child set as email_button_02 under its own package
 * item. ConstructFromXML resolves the state controller, c1, two images, two text fields and a
 * nested component by name.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_button_02_1 : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_font_01;
        public GTextField m_font_02;
        public GComponent m_huodong_dian;
        /// <summary>
        /// Item URL of this resource, the form FairyGUI takes when binding an extension class or
        /// calling CreateObjectFromURL.
        /// </summary>
        public const string URL = "ui://x0njwcsrkszh10r";

        public static SUI_email_button_02_1 CreateInstance()
        {
            return (SUI_email_button_02_1) UIPackage.CreateObject("Z_Email", "email_button_02_1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_c1 = base.GetController("c1");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n2 = (GImage) base.GetChild("n2");
            this.m_font_01 = (GTextField) base.GetChild("font_01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            this.m_huodong_dian = (GComponent) base.GetChild("huodong_dian");
        }
    }
}
