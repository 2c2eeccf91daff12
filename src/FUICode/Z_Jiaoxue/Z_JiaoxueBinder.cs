/*
 * Registers fifteen URL-to-class mappings for the Z_Jiaoxue package, so that objects created from
 * those package items get the named subclasses. The method has to run before any of these items is
 * created; until then CreateObject returns plain FairyGUI objects, and casts to these types fail.
 */
using FairyGUI;

namespace Spy.Z_Jiaoxue
{
	public class Z_JiaoxueBinder
	{
		public static void BindAll()
		{
			// Each call reads the URL constant from the class it registers, so the URL and the
			// type stay paired without repeating a separate string.
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_dhk.URL, typeof(SUI_Jiaoxue_dhk));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_dhk_main.URL, typeof(SUI_Jiaoxue_dhk_main));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_main_01.URL, typeof(SUI_Jiaoxue_main_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_main_02.URL, typeof(SUI_Jiaoxue_main_02));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_main_03.URL, typeof(SUI_Jiaoxue_main_03));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_main_04.URL, typeof(SUI_Jiaoxue_main_04));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_main_05.URL, typeof(SUI_Jiaoxue_main_05));
			UIObjectFactory.SetPackageItemExtension(SUI_Jiaoxue_zhiwen.URL, typeof(SUI_Jiaoxue_zhiwen));
			UIObjectFactory.SetPackageItemExtension(SUI_con_circle.URL, typeof(SUI_con_circle));
			UIObjectFactory.SetPackageItemExtension(SUI_jiaoxue_dhy.URL, typeof(SUI_jiaoxue_dhy));
			UIObjectFactory.SetPackageItemExtension(SUI_shou.URL, typeof(SUI_shou));
			UIObjectFactory.SetPackageItemExtension(SUI_shou_1.URL, typeof(SUI_shou_1));
			UIObjectFactory.SetPackageItemExtension(SUI_shou_2.URL, typeof(SUI_shou_2));
			UIObjectFactory.SetPackageItemExtension(SUI_shou_3.URL, typeof(SUI_shou_3));
			UIObjectFactory.SetPackageItemExtension(SUI_youjian.URL, typeof(SUI_youjian));
		}
	}
}
