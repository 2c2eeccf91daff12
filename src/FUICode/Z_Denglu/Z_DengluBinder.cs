/*
 * Maps each Z_Denglu component URL to its binding class, so that UIPackage.CreateObject and nested
 * children build those subclasses. BindAll must run before any of these components is created; the
 * order of the calls within it does not matter.
 */
using FairyGUI;

namespace Spy.Z_Denglu
{
	public class Z_DengluBinder
	{
		public static void BindAll()
		{
			// Nine mappings follow, one per class whose URL constant is passed.
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_main.URL, typeof(SUI_denglu_main));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_ban_01.URL, typeof(SUI_denglu_ban_01));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_ban_02.URL, typeof(SUI_denglu_ban_02));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_ban_03.URL, typeof(SUI_denglu_ban_03));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_ban_04.URL, typeof(SUI_denglu_ban_04));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_button_02.URL, typeof(SUI_denglu_button_02));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_button_03.URL, typeof(SUI_denglu_button_03));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_tx.URL, typeof(SUI_denglu_tx));
			UIObjectFactory.SetPackageItemExtension(SUI_denglu_flag.URL, typeof(SUI_denglu_flag));
		}
	}
}
