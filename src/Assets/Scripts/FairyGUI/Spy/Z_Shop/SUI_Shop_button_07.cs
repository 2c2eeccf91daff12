/*
 * FairyGUI component class for Shop_button_07 in package Z_Shop. The cast in CreateInstance works
 * once Z_ShopBinder has registered URL for this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Shop
{
    public class SUI_Shop_button_07 : GComponent
    {
        public const string URL = "ui://cn5y029uk1aa2";

        public static SUI_Shop_button_07 CreateInstance()
        {
            return (SUI_Shop_button_07)UIPackage.CreateObject("Z_Shop", "Shop_button_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
