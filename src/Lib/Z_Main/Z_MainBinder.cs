namespace Spy.Z_Main
{
	/// <summary>
	/// Holds no state; the instance constructor does nothing, and only the static BindAll is
	/// needed.
	/// </summary>
	public class Z_MainBinder
	{
		public Z_MainBinder()
		{
		}

		/// <summary>
		/// The order of the calls below does not matter, since each one only records a URL-to-type
		/// mapping and nothing is created until later.
		/// </summary>
		public static void BindAll()
		{
			// Some entries take the key from the class's own URL constant, which keeps key and
			// class in step; the rest pass the URL as a literal, which must match that item's URL
			// exactly or the class is never used for it.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_down.URL, typeof(Spy.Z_Main.SUI_main_button_down));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1b2x72l", typeof(Spy.Z_Main.SUI_C_GameHelp));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1b2x72t", typeof(Spy.Z_Main.SUI_C_HelpImage));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1b2x72u", typeof(Spy.Z_Main.SUI_C_Close));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1cmft2f", typeof(Spy.Z_Main.SUI_AnimComponent));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1d3362g", typeof(Spy.Z_Main.SUI_Danmaku));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1dbqn33", typeof(Spy.Z_Main.SUI_NullButtonFullScreen));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_wanjia.URL, typeof(Spy.Z_Main.SUI_main_button_wanjia));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1f2lz2h", typeof(Spy.Z_Main.SUI_Danmaku_Container));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1f2lz2i", typeof(Spy.Z_Main.SUI_Danmaku_Text));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_01.URL, typeof(Spy.Z_Main.SUI_main_button_01));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_02.URL, typeof(Spy.Z_Main.SUI_main_button_02));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gedq32", typeof(Spy.Z_Main.SUI_LevelAdButtonAnim));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi1x", typeof(Spy.Z_Main.SUI_FirstScreen));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi1y", typeof(Spy.Z_Main.SUI_First_Create));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi1z", typeof(Spy.Z_Main.SUI_First_Story));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi21", typeof(Spy.Z_Main.SUI_First_Button_Tourist));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi26", typeof(Spy.Z_Main.SUI_First_Button_Facebook));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi27", typeof(Spy.Z_Main.SUI_First_Button_Google));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi28", typeof(Spy.Z_Main.SUI_First_ButtonList));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi29", typeof(Spy.Z_Main.SUI_GameStart));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1gjoi2a", typeof(Spy.Z_Main.SUI_GameStart_1));
			// SUI_main_main depends on the back, email, set, heart, tihuanxx and AnimComponent
			// registrations, because its ConstructFromXML casts its children to those types.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_main.URL, typeof(Spy.Z_Main.SUI_main_main));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_back.URL, typeof(Spy.Z_Main.SUI_main_button_back));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_email.URL, typeof(Spy.Z_Main.SUI_main_button_email));
			// The two jia buttons inside SUI_main_heart rely on this entry.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_jia.URL, typeof(Spy.Z_Main.SUI_main_button_jia));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_button_set.URL, typeof(Spy.Z_Main.SUI_main_button_set));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_hongdou.URL, typeof(Spy.Z_Main.SUI_main_hongdou));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_heart.URL, typeof(Spy.Z_Main.SUI_main_heart));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1hz591w", typeof(Spy.Z_Main.SUI_Help));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1hzbe31", typeof(Spy.Z_Main.SUI_LevelAdButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1m", typeof(Spy.Z_Main.SUI_GamePlay));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1o", typeof(Spy.Z_Main.SUI_C_Editor));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1p", typeof(Spy.Z_Main.SUI_C_Flush));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1s", typeof(Spy.Z_Main.SUI_C_Help));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1t", typeof(Spy.Z_Main.SUI_C_PlayHead));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1ka1w1u", typeof(Spy.Z_Main.SUI_C_PlayHead_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1msyy2x", typeof(Spy.Z_Main.SUI_C_ScaleScreen));
			// SUI_main_tihuanxx in turn needs main_button_01, main_button_02 and SUI_LevelAdButton
			// registered, and this method registers all three.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_main_tihuanxx.URL, typeof(Spy.Z_Main.SUI_main_tihuanxx));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1tkgu1b", typeof(Spy.Z_Main.SUI_Zhizao_button_gkss));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_Zhizao_button_gkzz.URL, typeof(Spy.Z_Main.SUI_Zhizao_button_gkzz));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Spy.Z_Main.SUI_Zhizao_button_shop.URL, typeof(Spy.Z_Main.SUI_Zhizao_button_shop));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1tkgu1e", typeof(Spy.Z_Main.SUI_Zhizao_button));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z5w1hlj1tkgu1f", typeof(Spy.Z_Main.SUI_Editor_main));
		}
	}
}
