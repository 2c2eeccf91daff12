/*
 * Maps package item URLs to wrapper classes, so UIPackage.CreateObject builds those classes
 * instead of plain components. BindAll must run before any of these items is created, or the casts
 * in the CreateInstance methods fail.
 */
using FairyGUI;

namespace Spy.Z_Guanqia
{
	public class Z_GuanqiaBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7adtix1b", typeof(SUI_gk_dian_01));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7agm0k15", typeof(SUI_gk_ban_0));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7agm0k16", typeof(SUI_gk_ban1_0));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7agm0k17", typeof(SUI_gk_ban_1));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7agm0k19", typeof(SUI_gk_ban_2));

			// Two entries use the classes' own URL constants, and the rest repeat the URL strings
			// literally.
			UIObjectFactory.SetPackageItemExtension(SUI_gk_world_main_1.URL, typeof(SUI_gk_world_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7aqnwe1t", typeof(SUI_gk_ban_jiaoxue));
			UIObjectFactory.SetPackageItemExtension("ui://6ety8u7aqnwe1u", typeof(SUI_gk_dian_jiaoxue));
			UIObjectFactory.SetPackageItemExtension(SUI_gk_world_main_1_lock.URL, typeof(SUI_gk_world_main_1_lock));
		}
	}
}
