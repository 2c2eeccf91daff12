/*
 * Typed wrapper for the Z_Shop panel Shop_ban_01. It caches a c1 controller, two images, two text
 * fields, the loader zzq_01 and three purchase buttons (buybuttonAD, buybuttonMoney,
 * buybuttonGold), each cast to its own generated wrapper class, so callers can wire up the buttons
 * and set infoText directly.
 */
namespace Spy.Z_Shop
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_Shop_ban_01 : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c1;
        public FairyGUI.GImage m_n0;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GTextField m_font_02;
        public FairyGUI.GLoader m_zzq_01;
        public SUI_Shop_button_02 m_buybuttonAD;
        public SUI_Shop_button_01 m_buybuttonMoney;
        public SUI_Shop_button_01_1 m_buybuttonGold;
        public FairyGUI.GTextField m_infoText;
        public const string URL = "ui://cn5y029ug5mwe";

        public static SUI_Shop_ban_01 CreateInstance()
        {
            return (SUI_Shop_ban_01)UIPackage.CreateObject("Z_Shop", "Shop_ban_01");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_n0 = (FairyGUI.GImage)base.GetChild("n0");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_font_02 = (FairyGUI.GTextField)base.GetChild("font_02");
            this.m_zzq_01 = (FairyGUI.GLoader)base.GetChild("zzq_01");
            // These three casts work only if SUI_Shop_button_02, SUI_Shop_button_01 and
            // SUI_Shop_button_01_1 were registered with UIObjectFactory for their URLs before this
            // panel was created. A child left as a plain object makes the cast throw during
            // construction.
            this.m_buybuttonAD = (SUI_Shop_button_02)base.GetChild("buybuttonAD");
            this.m_buybuttonMoney = (SUI_Shop_button_01)base.GetChild("buybuttonMoney");
            this.m_buybuttonGold = (SUI_Shop_button_01_1)base.GetChild("buybuttonGold");
            this.m_infoText = (FairyGUI.GTextField)base.GetChild("infoText");
        }
    }
}
