/*
 * Typed view of a button item exposing its state controller, two images and one text field, looked
 * up by name after base construction.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_button_03 : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_font_02;
        public const string URL = "ui://x0njwcsre3z1zm";

        public static SUI_email_button_03 CreateInstance()
        {
            return (SUI_email_button_03) UIPackage.CreateObject("Z_Email", "email_button_03");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // GButton reads its pressed and selected looks from the controller named button.
            this.m_button = base.GetController("button");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n2 = (GImage) base.GetChild("n2");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
        }
    }
}
