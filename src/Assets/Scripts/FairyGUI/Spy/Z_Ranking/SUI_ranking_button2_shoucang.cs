/*
 * Typed wrapper for ranking_button2_shoucang. This is a plain component, not a button, that holds
 * a c1 controller and two child buttons named button and unbutton, typed as the shoucang1 and
 * shoucang2 wrappers.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_ranking_button2_shoucang : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c1;
        public SUI_ranking_button2_shoucang1 m_button;
        public SUI_ranking_button2_shoucang2 m_unbutton;
        public const string URL = "ui://22m39x7kk9ag3b";

        public static SUI_ranking_button2_shoucang CreateInstance()
        {
            return (SUI_ranking_button2_shoucang)UIPackage.CreateObject("Z_Ranking", "ranking_button2_shoucang");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            // These casts need both child classes registered before this component is built.
            // Z_RankingBinder.BindAll registers both, and their order there does not matter
            // because registration only has to come before creation.
            this.m_button = (SUI_ranking_button2_shoucang1)base.GetChild("button");
            this.m_unbutton = (SUI_ranking_button2_shoucang2)base.GetChild("unbutton");
        }
    }
}
