/*
 * Typed wrapper for the Z_Ranking button ranking_button_jiantou. It has no text field and caches
 * only its button controller and the images n1 and n2 once the package has constructed it.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_ranking_button_jiantou : FairyGUI.GButton
    {
        public FairyGUI.Controller m_button;
        public FairyGUI.GImage m_n1;
        public FairyGUI.GImage m_n2;
        public const string URL = "ui://22m39x7ktung17";

        public static SUI_ranking_button_jiantou CreateInstance()
        {
            // The cast depends on BindAll having mapped URL to this class before creation.
            // Otherwise the package returns a plain GButton and the cast throws.
            return (SUI_ranking_button_jiantou)UIPackage.CreateObject("Z_Ranking", "ranking_button_jiantou");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_n1 = (FairyGUI.GImage)base.GetChild("n1");
            this.m_n2 = (FairyGUI.GImage)base.GetChild("n2");
        }
    }
}
