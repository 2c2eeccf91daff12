/*
 * Registers Z_Ranking package items with UIObjectFactory. After this, UIPackage.CreateObject, and
 * the construction of any component that contains these items, produces the generated wrapper
 * classes instead of plain FairyGUI objects. BindAll has to run before any of these items is
 * created: objects built earlier stay plain, and the CreateInstance casts and the typed child
 * casts in ConstructFromXML then throw. Each call pairs one package item URL with one type. Some
 * URLs come from the wrapper's URL constant and others are written as literals. The calls do not
 * depend on each other, so their order does not matter.
 */
namespace Spy.Z_Ranking
{
    using FairyGUI;

    public class Z_RankingBinder
    {
        /// <summary>
        /// Call this before any Z_Ranking item is instantiated, including items nested inside other
        /// components, because registration is consulted only when an object is created.
        /// </summary>
        public static void BindAll()
        {
            // Literal URLs like this one are not tied to any constant. If the item's URL in the
            // package changes, this string has to be edited by hand to keep the type bound.
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7k7xnn2o", typeof(SUI_ranking_ban_06));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kb3s23g", typeof(SUI_ranking_ban_paiming_New_1));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kb3s23h", typeof(SUI_friend_ban_all));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kdzbu3p", typeof(SUI_friend_ban_04));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7keg2r31", typeof(SUI_friend_button_tianjia));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7keg2r32", typeof(SUI_friend_button_yichu));
            // Entries that read a class's URL constant stay in step with that class's own
            // declaration, so changing the constant moves the binding with it.
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_xiangqing.URL, typeof(SUI_ranking_button2_xiangqing));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_liuyan.URL, typeof(SUI_ranking_button2_liuyan));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_cai.URL, typeof(SUI_ranking_button2_cai));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kep5x14", typeof(SUI_ranking_ban_paiming_02));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button_jisu.URL, typeof(SUI_ranking_button_jisu));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kep5xt", typeof(SUI_ranking_ban_paiming));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kep5xu", typeof(SUI_ranking_ban_main));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kep5xv", typeof(SUI_ranking_ban_paiming_04));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_tiaozhan.URL, typeof(SUI_ranking_button2_tiaozhan));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_zan.URL, typeof(SUI_ranking_button2_zan));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_fenxiang.URL, typeof(SUI_ranking_button2_fenxiang));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1m", typeof(SUI_friend_button_lieiao));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1n", typeof(SUI_friend_button_qingqiu));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1o", typeof(SUI_friend_button_sousuo));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_sousuo.URL, typeof(SUI_ranking_button2_sousuo));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1s", typeof(SUI_friend_button_xin));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1t", typeof(SUI_friend_button_xin01));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1u", typeof(SUI_friend_button_close));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1v", typeof(SUI_friend_button_open));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1w", typeof(SUI_friend_button_close01));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y1y", typeof(SUI_friend_ban_paiming));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y21", typeof(SUI_friend_ban_sousuo));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y22", typeof(SUI_friend_ban_main));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y23", typeof(SUI_friend_ban_main_01_1));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y25", typeof(SUI_friend_ban_03));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y26", typeof(SUI_friend_ban_02));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y27", typeof(SUI_friend_ban_023));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kfm3y28", typeof(SUI_friend_ban_main_01));
            // shoucang2 is registered here and shoucang1 further down, while
            // SUI_ranking_button2_shoucang casts its children to both. This works because every
            // registration in this method finishes before any component is built.
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_shoucang2.URL, typeof(SUI_ranking_button2_shoucang2));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_shoucang.URL, typeof(SUI_ranking_button2_shoucang));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7klewt3l", typeof(SUI_jiesuan_button_01));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7klewt3m", typeof(SUI_jiesuan_button_02));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kqnwe3n", typeof(SUI_jiesuan_button_03));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kqnwe3o", typeof(SUI_jiesuan_button_04));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_pan.URL, typeof(SUI_ranking_pan));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_shangchuan.URL, typeof(SUI_ranking_button2_shangchuan));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7ktkgu2y", typeof(SUI_ranking_button2_bianji));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_shiwan.URL, typeof(SUI_ranking_button2_shiwan));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7ktkgu30", typeof(SUI_Z_gkzz_main));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7ktung15", typeof(SUI_ranking_ban_talk));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7ktung16", typeof(SUI_ranking_ban_paiming_all));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button_jiantou.URL, typeof(SUI_ranking_button_jiantou));
            UIObjectFactory.SetPackageItemExtension(SUI_ranking_button2_shoucang1.URL, typeof(SUI_ranking_button2_shoucang1));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kwxbw37", typeof(SUI_ranking_ban_paiming_03));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kxkku2q", typeof(SUI_ranking_ban_xiangqing_1));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kxkku2s", typeof(SUI_ranking_ban_xiangqing));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kzrgd3d", typeof(SUI_friend_ban_01));
            UIObjectFactory.SetPackageItemExtension("ui://22m39x7kzrgd3e", typeof(SUI_ranking_ban_paiming_01));
        }
    }
}
