/*
 * FairyGUI binding for the Set_main component of package Z_Email. CreateInstance builds it from
 * the package, and ConstructFromXML fetches children n1 and Set_main_1 by name into typed fields;
 * a child of another type throws on the cast.
 */
namespace Spy.Z_Email
{
    using FairyGUI;

    public class SUI_Set_main : GComponent
    {
        public GGraph m_n1;
        public SUI_Set_main_1 m_Set_main_1;
        public const string URL = "ui://x0njwcsrnmy610k";

        public static SUI_Set_main CreateInstance()
        {
            return (SUI_Set_main) UIPackage.CreateObject("Z_Email", "Set_main");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n1 = (GGraph) base.GetChild("n1");
            this.m_Set_main_1 = (SUI_Set_main_1) base.GetChild("Set_main_1");
        }
    }
}
