/*
 * Typed wrapper for the ranking_pan component. It holds a c1 controller and six images named in
 * two sets of three, ranking_pan_01_1 to _3 and ranking_pan_02_1 to _3, and ConstructFromXML
 * caches each one in its own field when the package builds the component.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class SUI_ranking_pan : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c1;
        public FairyGUI.GImage m_ranking_pan_01_1;
        public FairyGUI.GImage m_ranking_pan_01_2;
        public FairyGUI.GImage m_ranking_pan_01_3;
        public FairyGUI.GImage m_ranking_pan_02_1;
        public FairyGUI.GImage m_ranking_pan_02_2;
        public FairyGUI.GImage m_ranking_pan_02_3;
        public const string URL = "ui://22m39x7ktkgu2w";

        public static SUI_ranking_pan CreateInstance()
        {
            return (SUI_ranking_pan)UIPackage.CreateObject("Z_Ranking", "ranking_pan");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // All seven lookups go by name. A renamed item leaves its field null and fails only
            // when used, while an item that is no longer a GImage makes its cast throw here during
            // construction.
            this.m_c1 = base.GetController("c1");
            this.m_ranking_pan_01_1 = (FairyGUI.GImage)base.GetChild("ranking_pan_01_1");
            this.m_ranking_pan_01_2 = (FairyGUI.GImage)base.GetChild("ranking_pan_01_2");
            this.m_ranking_pan_01_3 = (FairyGUI.GImage)base.GetChild("ranking_pan_01_3");
            this.m_ranking_pan_02_1 = (FairyGUI.GImage)base.GetChild("ranking_pan_02_1");
            this.m_ranking_pan_02_2 = (FairyGUI.GImage)base.GetChild("ranking_pan_02_2");
            this.m_ranking_pan_02_3 = (FairyGUI.GImage)base.GetChild("ranking_pan_02_3");
        }
    }
}
