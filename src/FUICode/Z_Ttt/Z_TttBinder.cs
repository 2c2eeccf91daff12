/*
 * Registers each Z_Ttt class with UIObjectFactory under its URL constant, so FairyGUI builds these
 * subclasses when it creates package objects. BindAll must run before any Z_Ttt object is created,
 * or the casts in CreateInstance and ConstructFromXML fail.
 */
using FairyGUI;

namespace Spy.Z_Ttt
{
	public class Z_TttBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_main.URL, typeof(SUI_Ttt_main));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_ban_01.URL, typeof(SUI_Ttt_ban_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_button_01.URL, typeof(SUI_Ttt_button_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_main_1.URL, typeof(SUI_Ttt_main_1));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_main_gk_01.URL, typeof(SUI_Ttt_main_gk_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_main_gk_02.URL, typeof(SUI_Ttt_main_gk_02));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_main_door.URL, typeof(SUI_Ttt_main_door));
			UIObjectFactory.SetPackageItemExtension(SUI_Ttt_libao.URL, typeof(SUI_Ttt_libao));
		}
	}
}
