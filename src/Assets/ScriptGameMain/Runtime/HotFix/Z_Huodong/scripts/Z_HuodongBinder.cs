/*
 * Registers the Z_Huodong package's component classes with FairyGUI's UIObjectFactory, pairing
 * each package item URL with the C# type to build for it. Once BindAll has run,
 * UIPackage.CreateObject and nested child construction for those items produce the registered
 * subclasses instead of plain base components. It therefore has to run before any of those items
 * are created, because objects built earlier keep the type they were created with.
 */
using FairyGUI;
using UnityEngine;
namespace Spy.Z_Huodong
{
    public class Z_HuodongBinder
    {

		/// <summary>
		/// BindAll is static, so no instance is ever needed to register the types; this constructor
		/// does nothing.
		/// </summary>
		public Z_HuodongBinder()
		{

		}
		/// <summary>
		/// Each call adds one independent URL-to-type entry, so the order of the calls does not
		/// matter. Entries are sorted by URL string rather than by type name, which is why main_07
		/// is registered before main_06. A new component in the package needs its URL and type
		/// added here, or it will be created as its base type and any cast to its class will throw.
		/// </summary>
		public static void BindAll()
        {
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4j105u9s",typeof(SUI_huodong_ban_01));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye510",typeof(SUI_huodong_biaoti_06));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye511",typeof(SUI_huodong_biaoti_07));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye512",typeof(SUI_huodong_button_02));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye513",typeof(SUI_huodong_tiao));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye514",typeof(SUI_huodong_jiangli));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5u",typeof(SUI_huodong_button_01));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5v",typeof(SUI_huodong_biaoti_01));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5w",typeof(SUI_huodong_biaoti_02));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5x",typeof(SUI_huodong_biaoti_03));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5y",typeof(SUI_huodong_biaoti_04));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jfye5z",typeof(SUI_huodong_biaoti_05));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jgf2na3",typeof(SUI_huodong_main_01));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jgf2na4",typeof(SUI_huodong_button_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jgf2na5",typeof(SUI_huodong_button_main));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jgf2na6",typeof(SUI_huodong_main_02));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jhqpma9",typeof(SUI_huodong_main_04));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jhqpmaa",typeof(SUI_huodong_main_05));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jhqpmab",typeof(SUI_huodong_main_07));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jhqpmac",typeof(SUI_huodong_main_06));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jhqpmad",typeof(SUI_huodong_main));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09u",typeof(SUI_huodong_ban_02));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09v",typeof(SUI_huodong_button_03));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09w",typeof(SUI_huodong_button_04));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09x",typeof(SUI_huodong_button_05));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09y",typeof(SUI_huodong_button_06));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c09z",typeof(SUI_huodong_button_07));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c0a0",typeof(SUI_huodong_ban_03));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c0a1",typeof(SUI_huodong_button_08));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jj4c0a2",typeof(SUI_huodong_dian));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jokl3af",typeof(SUI_huodong_button_09));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jqnweaj",typeof(SUI_huodong_ban_04));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jqnweak",typeof(SUI_huodong_button_10));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jqnweal",typeof(SUI_huodong_button_11));
			UIObjectFactory.SetPackageItemExtension("ui://u0fb2q4jqnweam",typeof(SUI_huodong_ban_05));
        }
    }
}
