/*
 * Typed view of a button item in the Z_Email package with two controllers, two images, two
 * loaders, five text fields, a nested component and transition t0. CreateInstance has UIPackage
 * build it. ConstructFromXML then resolves each field by child name after the base has built the
 * children.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_email_ban_01 : GButton
    {
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_n0;
        public GImage m_n1;
        public GLoader m_zzq_tx;
        public GLoader m_zzq_tb;
        public GTextField m_font_01;
        public GTextField m_font_02;
        public GTextField m_font_04;
        public GTextField m_font_05;
        public GTextField m_font_03;
        public GComponent m_goldAnim;
        public Transition m_t0;
        public const string URL = "ui://x0njwcsre3z1zl";

        public static SUI_email_ban_01 CreateInstance()
        {
            return (SUI_email_ban_01) UIPackage.CreateObject("Z_Email", "email_ban_01");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Must come before the lookups, which find nothing until the base has created the
            // children.
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_c2 = base.GetController("c2");
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_zzq_tx = (GLoader) base.GetChild("zzq_tx");
            this.m_zzq_tb = (GLoader) base.GetChild("zzq_tb");
            this.m_font_01 = (GTextField) base.GetChild("font_01");
            this.m_font_02 = (GTextField) base.GetChild("font_02");
            this.m_font_04 = (GTextField) base.GetChild("font_04");
            this.m_font_05 = (GTextField) base.GetChild("font_05");
            this.m_font_03 = (GTextField) base.GetChild("font_03");
            // Typed only as GComponent, so its own children are reached through GetChild.
            this.m_goldAnim = (GComponent) base.GetChild("goldAnim");
            this.m_t0 = base.GetTransition("t0");
        }
    }
}
