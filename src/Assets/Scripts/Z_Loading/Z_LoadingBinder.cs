/*
 * Maps seven package item URLs to loading-screen classes in FairyGUI's object factory, so items
 * created from those URLs become instances of these classes.
 */
using FairyGUI;

namespace Spy.Z_Loading {
	public class Z_LoadingBinder {
		public Z_LoadingBinder() {
		}

		/// <summary>
		/// Call this before creating any of these items, because objects built earlier keep their
		/// default type.
		/// </summary>
		public static void BindAll() {
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbfrcu6", typeof(SUI_loading_main));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbhvpup", typeof(SUI_NullBg));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbl0xi2", typeof(SUI_DownLoading));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbl0xi3", typeof(SUI_SLoading_main));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbyrxri", typeof(SUI_BLoading_main));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbyrxrm", typeof(SUI_loading_quan_01));
			UIObjectFactory.SetPackageItemExtension("ui://gzqzuyrbyrxrn", typeof(SUI_loading_quan_02));
		}
	}
}
