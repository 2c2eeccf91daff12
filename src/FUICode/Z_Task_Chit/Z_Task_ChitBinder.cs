/*
 * Registers every class of the Z_Task_Chit package with FairyGUI's UIObjectFactory, pairing each
 * class's URL constant with its type. After BindAll, UIPackage.CreateObject and child construction
 * from XML build these subclasses instead of a plain GComponent or GButton. That is what lets the
 * casts in each CreateInstance and ConstructFromXML succeed.
 */
using FairyGUI;

namespace Spy.Z_Task_Chit
{
	public class Z_Task_ChitBinder
	{
		/// <summary>
		/// Must run before any object of this package is created. Objects built earlier keep their
		/// plain base type, and a later cast to the SUI_ type then throws InvalidCastException.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_main.URL, typeof(SUI_Chit_main));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_main_1.URL, typeof(SUI_Chit_main_1));
			UIObjectFactory.SetPackageItemExtension(SUI_NullCompont.URL, typeof(SUI_NullCompont));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_button_01.URL, typeof(SUI_Chit_button_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_button_Emoticon.URL, typeof(SUI_Chit_button_Emoticon));
			UIObjectFactory.SetPackageItemExtension(SUI_Emoticon.URL, typeof(SUI_Emoticon));
			UIObjectFactory.SetPackageItemExtension(SUI_biaoqing.URL, typeof(SUI_biaoqing));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_ban_01.URL, typeof(SUI_Chit_ban_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_ban_xinxi.URL, typeof(SUI_Chit_ban_xinxi));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_ban_xinxi_1.URL, typeof(SUI_Chit_ban_xinxi_1));
			UIObjectFactory.SetPackageItemExtension(SUI_Chit_button_02.URL, typeof(SUI_Chit_button_02));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_main.URL, typeof(SUI_Task_main));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_title.URL, typeof(SUI_Task_title));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_ban_01.URL, typeof(SUI_Task_ban_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_button_01.URL, typeof(SUI_Task_button_01));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_button_02.URL, typeof(SUI_Task_button_02));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_button_03.URL, typeof(SUI_Task_button_03));
			UIObjectFactory.SetPackageItemExtension(SUI_Task_button_04.URL, typeof(SUI_Task_button_04));
		}
	}
}
