/*
 * Maps resource ids in the Z_Email package to the classes that wrap them through UIObjectFactory.
 * After the mapping, FairyGUI creates each item as the registered subclass and calls its
 * ConstructFromXML. This happens both for CreateInstance and for children nested inside other
 * components. BindAll must run before any of these items are created. Otherwise they are built as
 * base FairyGUI types and the typed casts in CreateInstance and ConstructFromXML throw.
 */
using FairyGUI;

namespace Spy.Z_Email
{
	public class Z_EmailBinder
	{
		/// <summary>
		/// Registers every wrapper class of this package in one call. Only a mapping listed here
		/// produces a typed object.
		/// </summary>
		public static void BindAll()
		{
			// Classes whose files define a URL constant are registered through it, so the id is
			// written in one place.
			UIObjectFactory.SetPackageItemExtension(SUI_email_main_youxiang.URL, typeof(SUI_email_main_youxiang));
			// Other entries pass the id as a literal string. Each literal has to match the
			// resource id in the package, or that item falls back to its base type.
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrb4ed100", typeof(SUI_email_main));
			UIObjectFactory.SetPackageItemExtension(SUI_tongyong_ban_tanchu_1.URL, typeof(SUI_tongyong_ban_tanchu_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zj", typeof(SUI_email_button_01));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zk", typeof(SUI_email_button_02));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zl", typeof(SUI_email_ban_01));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zm", typeof(SUI_email_button_03));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zn", typeof(SUI_email_button_04));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zo", typeof(SUI_email_button_05));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zp", typeof(SUI_email_button_06));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsre3z1zq", typeof(SUI_email_button_07));
			UIObjectFactory.SetPackageItemExtension(SUI_email_main_xiangqing_1.URL, typeof(SUI_email_main_xiangqing_1));
			UIObjectFactory.SetPackageItemExtension(SUI_email_xiangqing_1.URL, typeof(SUI_email_xiangqing_1));
			// The SUI_Set_ classes are also items of this package, so they are bound here with the
			// email items.
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsreoop10e", typeof(SUI_Set_tiao_grip));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsreoop10f", typeof(SUI_Set_tiao));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsreoop10g", typeof(SUI_Set_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsreoop10h", typeof(SUI_email_button_10));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsreoop10j", typeof(SUI_email_button_11));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrfgb4105", typeof(SUI_email_main_fenxiang));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrfgb4106", typeof(SUI_email_main_gkfenxiang));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrfgb4107", typeof(SUI_email_main_xiangqing));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrfyu2zt", typeof(SUI_email_main_fenxiang_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrfyu2zv", typeof(SUI_email_main_gkfenxiang_1));
			UIObjectFactory.SetPackageItemExtension(SUI_email_xuanze.URL, typeof(SUI_email_xuanze));
			UIObjectFactory.SetPackageItemExtension(SUI_email_tx.URL, typeof(SUI_email_tx));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrgq0qzz", typeof(SUI_email_button_08));
			UIObjectFactory.SetPackageItemExtension(SUI_email_xuanze_1.URL, typeof(SUI_email_xuanze_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrkszh10r", typeof(SUI_email_button_02_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrkszh10s", typeof(SUI_email_main_gonggao));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrl0xi10m", typeof(SUI_email_button_12));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrl0xi10n", typeof(SUI_email_button_13));
			UIObjectFactory.SetPackageItemExtension(SUI_tongyong_ban_tanchu_main.URL, typeof(SUI_tongyong_ban_tanchu_main));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrnmy610k", typeof(SUI_Set_main));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrokl3109", typeof(SUI_email_main_write_1));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrokl310a", typeof(SUI_email_button_09));
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrokl310b", typeof(SUI_email_main_write));
			// No item is registered twice in this list, so each resource id maps to one class.
			UIObjectFactory.SetPackageItemExtension("ui://x0njwcsrq1gl10q", typeof(SUI_email_button_green));
		}
	}
}
