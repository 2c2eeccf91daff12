/*
 * Popup wrapper around a Shop_main instance. ConstructFromXML fetches its background graph,
 * controller c1 and the enter and exit transitions by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Shop
{
    public class SUI_Shop_mainPop : GComponent
    {
        public Controller m_c1;
        public GGraph m_bg;
        public SUI_Shop_main m_Shop_main1_1;
        public Transition m_t_Enter;
        public Transition m_t_Exit;
        public const string URL = "ui://cn5y029uk1aa1";

        public static SUI_Shop_mainPop CreateInstance()
        {
            return (SUI_Shop_mainPop)UIPackage.CreateObject("Z_Shop", "Shop_mainPop");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = this.GetController("c1");
            this.m_bg = (GGraph)this.GetChild("bg");
            // This cast succeeds only when Z_ShopBinder has registered SUI_Shop_main, since the
            // package creates the child.
            this.m_Shop_main1_1 = (SUI_Shop_main)this.GetChild("Shop_main1_1");
            this.m_t_Enter = this.GetTransition("t_Enter");
            this.m_t_Exit = this.GetTransition("t_Exit");
        }
    }
}
