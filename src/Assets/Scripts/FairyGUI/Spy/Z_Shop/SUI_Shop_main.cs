/*
 * FairyGUI component class for the shop's Shop_main view. After base construction,
 * ConstructFromXML looks up two controllers, four buttons and three lists by their editor names
 * and keeps them in fields. If a child is renamed in the package, the lookup gives null or the
 * cast fails.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Shop
{
    public class SUI_Shop_main : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public SUI_Shop_button_03 m_Shop_button_03;
        /// <summary>
        /// Buttons 04 to 06 share the SUI_Shop_button_01 type, so they are cast to it rather than
        /// to classes bearing their own names.
        /// </summary>
        public SUI_Shop_button_01 m_Shop_button_04;
        public SUI_Shop_button_01 m_Shop_button_05;
        public SUI_Shop_button_01 m_Shop_button_06;
        public GList m_list_01;
        public GList m_list_02;
        public GList m_list_03;
        public const string URL = "ui://cn5y029uk1aa0";

        public static SUI_Shop_main CreateInstance()
        {
            return (SUI_Shop_main)UIPackage.CreateObject("Z_Shop", "Shop_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = this.GetController("c1");
            this.m_c2 = this.GetController("c2");
            this.m_Shop_button_03 = (SUI_Shop_button_03)this.GetChild("Shop_button_03");
            this.m_Shop_button_04 = (SUI_Shop_button_01)this.GetChild("Shop_button_04");
            this.m_Shop_button_05 = (SUI_Shop_button_01)this.GetChild("Shop_button_05");
            this.m_Shop_button_06 = (SUI_Shop_button_01)this.GetChild("Shop_button_06");
            this.m_list_01 = (GList)this.GetChild("list_01");
            this.m_list_02 = (GList)this.GetChild("list_02");
            this.m_list_03 = (GList)this.GetChild("list_03");
        }
    }
}
