/*
 * Registers each Z_Player package item URL with its class in FairyGUI's UIObjectFactory, so items
 * created from the package, directly or as children, come out as the typed classes instead of
 * plain components.
 */
namespace Spy.Z_Player
{
	public class Z_PlayerBinder
	{
		public Z_PlayerBinder()
		{
		}

		/// <summary>
		/// Must run before any of these items is created; items built earlier keep their plain
		/// types and the typed casts in CreateInstance and ConstructFromXML throw.
		/// </summary>
		public static void BindAll()
		{
			// Some URLs are written out literally while the rest come from each class's URL
			// constant; either way a mismatched URL leaves that item unbound.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z97dadw37xnnn", typeof(SUI_player_ban_002));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_button_02.URL, typeof(SUI_player_button_02));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_button_01.URL, typeof(SUI_player_button_01));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_button_00.URL, typeof(SUI_player_button_00));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_button_03.URL, typeof(SUI_player_button_03));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_ban_tishi.URL, typeof(SUI_player_ban_tishi));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z97dadw3j16of", typeof(SUI_player_ban_hero_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_player_main.URL, typeof(SUI_player_main));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_tianjia.URL, typeof(SUI_ranking_button2_tianjia));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z97dadw3j16ok", typeof(SUI_player_ban_hero));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://z97dadw3j16ol", typeof(SUI_player_ban_001));
		}
	}
}
