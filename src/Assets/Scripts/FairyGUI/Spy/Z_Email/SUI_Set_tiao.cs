/*
 * Typed view of a slider item, exposing its image, bar and grip once base construction has built
 * them.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_Set_tiao : GSlider
    {
        public GImage m_n1;
        public GGraph m_bar;
        public SUI_Set_tiao_grip m_grip;
        public const string URL = "ui://x0njwcsreoop10f";

        public static SUI_Set_tiao CreateInstance()
        {
            return (SUI_Set_tiao) UIPackage.CreateObject("Z_Email", "Set_tiao");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n1 = (GImage) base.GetChild("n1");
            // GSlider itself finds the children named bar and grip during base construction and
            // updates them from its value, so these fields hold those same objects.
            this.m_bar = (GGraph) base.GetChild("bar");
            this.m_grip = (SUI_Set_tiao_grip) base.GetChild("grip");
        }
    }
}
