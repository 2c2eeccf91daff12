/*
 * Registers the Z_Zhizao package items with UIObjectFactory, so FairyGUI builds the mapped SUI_
 * class instead of a plain object when it creates each item. BindAll must run before any of these
 * items is created, whether through CreateInstance or as a nested child. Otherwise the wrapper
 * casts throw InvalidCastException. Types with a URL constant register through that constant,
 * which keeps the key and the class together.
 */
using FairyGUI;

namespace Spy.Z_Zhizao
{
	public class Z_ZhizaoBinder
	{	
		public static void BindAll()
		{
			// Literal URLs are tied to their types only here, so they must be kept in step with
			// the package by hand.
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5mw10", typeof(SUI_Sousuo_ban_01));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5mw11", typeof(SUI_Sousuo_button_fdj));
			UIObjectFactory.SetPackageItemExtension(SUI_Sousuo_main.URL, typeof(SUI_Sousuo_main));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5tdu", typeof(SUI_ComboBox1_item));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5tdv", typeof(SUI_ComboBox1_popup));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5tdw", typeof(SUI_ComboBox1));
			UIObjectFactory.SetPackageItemExtension(SUI_Sousuo_xiala_all.URL, typeof(SUI_Sousuo_xiala_all));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5tdy", typeof(SUI_Sousuo_button_01));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wg5tdz", typeof(SUI_Sousuo_button_02));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wj5jz18", typeof(SUI_Component_ban));
			UIObjectFactory.SetPackageItemExtension("ui://rhtwsl3wj5jz19", typeof(SUI_Component_ban1));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_ban_X.URL, typeof(SUI_Zhizao_ban_X));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_Delect.URL, typeof(SUI_Zhizao_Delect));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_ban.URL, typeof(SUI_Zhizao_ban));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_button_01.URL, typeof(SUI_Zhizao_button_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_button_02.URL, typeof(SUI_Zhizao_button_02));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_main.URL, typeof(SUI_Zhizao_main));
			UIObjectFactory.SetPackageItemExtension(SUI_Zhizao_tanchu_main.URL, typeof(SUI_Zhizao_tanchu_main));
		}
	}
}
