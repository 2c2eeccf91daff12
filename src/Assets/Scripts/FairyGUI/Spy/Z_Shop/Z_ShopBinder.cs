/*
 * Registers each Z_Shop component URL with FairyGUI's UIObjectFactory, so objects created from
 * that package are instances of the matching generated class. BindAll must run before any Z_Shop
 * object is created. Otherwise the casts in the CreateInstance and ConstructFromXML methods meet
 * plain GComponent objects.
 */
using FairyGUI;

namespace Spy.Z_Shop
{
    public class Z_ShopBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_ban_01.URL, typeof(SUI_Shop_ban_01));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_01.URL, typeof(SUI_Shop_button_01));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_01_1.URL, typeof(SUI_Shop_button_01_1));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_02.URL, typeof(SUI_Shop_button_02));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_02_Anim.URL, typeof(SUI_Shop_button_02_Anim));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_02_anim_button.URL, typeof(SUI_Shop_button_02_anim_button));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_03.URL, typeof(SUI_Shop_button_03));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_button_07.URL, typeof(SUI_Shop_button_07));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_main.URL, typeof(SUI_Shop_main));
            UIObjectFactory.SetPackageItemExtension(SUI_Shop_mainPop.URL, typeof(SUI_Shop_mainPop));
        }
    }
}
