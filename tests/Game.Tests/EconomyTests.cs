using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Commands and screen reading the economy and events tests share.</summary>
static class Economy
{
    public const string Events = "click LevelMode/list_01/#2";
    public const string Agents = "click LevelMode/list_01/#5";
    public const string Gold = "LevelMode/main_heart/font_02";
    /// <summary>
    /// Ends just before the quoted text, so Pop + "\"...\"" matches the whole popup message.
    /// </summary>
    public const string Pop = "TipsPop/tongyong_ban_tanchu_1/font_02 GRichTextField ";

    /// <summary>From level mode: Events, its Codes page (the fifth tab while the server reports ads on), a redeem code typed and redeemed.</summary>
    public static string[] Redeem(string code)
    {
        // #4 is the fifth tab, zero based.
        return new[] { Events, "click LevelMode/huodong_main/huodong_button_main/list_01/#4",
            "type LevelMode/huodong_main/huodong_main_06/n0/font_02 " + code, "click LevelMode/huodong_main/huodong_main_06/n0/n1" };
    }
}

/// <summary>Login award and daily tasks, hero skins, shop, settings, played through the player stand-in.</summary>
public class EconomyTests
{
    [Fact]
    public void LoginAwardDayOneThenTheLoginTaskPaysAtOnceAndGoOpensTheWorldPage()
    {
        string day = "LevelMode/huodong_main/huodong_main_01/list_01/#0", task = "LevelMode/Task_main/list_01/#0";
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Lg" + Steps.Tag()), Levels.Level1, new[] { Levels.Back,
            Economy.Events, "click LevelMode/huodong_main/huodong_main_01/huodong_button_01", Steps.Ok,
            "click LevelMode/list_01/#1", "click " + task + "/Task_button_01", Steps.Ok, "click LevelMode/Task_main/list_03/#1/Task_button_02" }));

        // Read before the claim. Each later total is built from these, e.g. 100 gold + 50 award +
        // 20 task reward = 170.
        int gold = Steps.Number(s[10], Economy.Gold), award = Steps.Number(s[10], day + "/font_03");
        Assert.Contains(day + " SUI_huodong_ban_01 [c1=0 c2=1]", s[10]);
        Assert.Equal("0/1", Steps.Text(s[10], task + "/font_05"));
        // After the claim, c1 and c2 swap and the claim button is grayed and untouchable.
        Assert.Contains(day + " SUI_huodong_ban_01 [c1=1 c2=0]", s[11]);
        Assert.Contains("huodong_main_01/huodong_button_01 SUI_huodong_button_01 [button=0] grayed untouchable", s[11]);
        Assert.Equal(gold + award, Steps.Number(s[11], Economy.Gold));
        Assert.Equal("Log in today", Steps.Text(s[13], task + "/font_01"));
        Assert.Equal("1/1", Steps.Text(s[13], task + "/font_05"));
        // The login task pays on top of the login award, with no further step.
        Assert.Equal(gold + award + Steps.Number(s[13], task + "/font_03"), Steps.Number(s[14], Economy.Gold));
        // story level 1 cleared with all its discs: one of the three the achievement asks for
        Assert.Equal("Clear 3 story levels with 3 discs", Steps.Text(s[13], "LevelMode/Task_main/list_02/#0/font_01"));
        Assert.Equal("1/3", Steps.Text(s[13], "LevelMode/Task_main/list_02/#0/font_05"));
        Assert.Equal("Clear a world level with 3 discs", Steps.Text(s[13], "LevelMode/Task_main/list_03/#1/font_01"));
        Assert.Contains("LevelMode SUI_main_main [c_1=1 ", s[16]);
        Assert.Contains("LevelMode/main_tihuanxx SUI_main_tihuanxx [c1=2]", s[16]);
    }

    [Fact]
    public void AgentBoughtWithGoldIsChosenAndKeptAtTheNextLoginOneCostingMoreIsRefused()
    {
        string device = Steps.NewDevice(), hero = "LevelMode/player_main/list_01/0/list_01/", agentsGold = "LevelMode/player_main/player_ban_002/font_06";
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.ToLevelMode("Hs" + Steps.Tag()), Economy.Redeem("1"), new[] { Steps.Ok,
            Economy.Agents, "click " + hero + "4001003/player_button_03", Steps.Ok, "click " + hero + "4001002/player_button_03", Steps.Ok,
            "click " + hero + "4001002/player_button_01" }));

        int gold = Steps.Number(s[12], agentsGold), dear = Steps.Number(s[12], hero + "4001003/player_button_03/font_02"), price = Steps.Number(s[12], hero + "4001002/player_button_03/font_02");
        // A precondition on the gold after the redeem: one agent must be dearer than it and one
        // affordable. If prices or the redeemed amount change, the test stops here.
        Assert.True(dear > gold && price <= gold);
        Assert.Contains(Economy.Pop + "\"Purchase failed.\"", s[13]);
        // The refused purchase takes nothing.
        Assert.Equal(gold, Steps.Number(s[14], agentsGold));
        Assert.Contains(Economy.Pop + "\"New agent unlocked!\"", s[15]);
        // The main bar shows the same total as the agents page after paying.
        Assert.Equal(gold - price, Steps.Number(s[15], Economy.Gold));
        // The three rows must hold c1 0, 1 and 2, in that order.
        Assert.Contains(hero + "4001001 SUI_player_ban_hero_1 [c1=0]", s[17]);
        Assert.Contains(hero + "4001002 SUI_player_ban_hero_1 [c1=1]", s[17]);
        Assert.Contains(hero + "4001003 SUI_player_ban_hero_1 [c1=2]", s[17]);

        List<string> again = GameServerFixture.Play(device, Steps.Commands(Steps.Returning, new[] { Economy.Agents }));
        Assert.Contains(hero + "4001002 SUI_player_ban_hero_1 [c1=1]", again[5]);
        Assert.Equal(gold - price, Steps.Number(again[5], agentsGold));
    }

    [Fact]
    public void LivesBoughtWithGoldAndAMoneyPurchaseUnpaidGrantsNothing()
    {
        string shop = "ShopPop/Shop_main1_1/";
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Sh" + Steps.Tag()), new[] {
            "click LevelMode/main_heart/main_button_jia_02", "click " + shop + "list_03/#0/buybuttonGold", Steps.Ok,
            "click " + shop + "list_01/#0/buybuttonMoney", Steps.Ok, "click " + shop + "Shop_button_03", Economy.Agents }));

        int lives = Steps.Number(s[6], "LevelMode/main_heart/font_01"), gold = Steps.Number(s[6], Economy.Gold);
        // Read from the shop row before buying, so the checks below do not depend on table values.
        int added = Steps.Number(s[7], shop + "list_03/#0/font_02"), price = Steps.Number(s[7], shop + "list_03/#0/buybuttonGold/font_02");
        Assert.Contains(Economy.Pop + "\"Lives added!\"", s[8]);
        // the main bar shows the new lives and gold at once
        Assert.Equal(lives + added, Steps.Number(s[8], "LevelMode/main_heart/font_01"));
        Assert.Equal(gold - price, Steps.Number(s[8], Economy.Gold));
        // The unpaid money purchase is refused. The agents page at s[13] still shows only the gold
        // purchase's changes.
        Assert.Contains(Economy.Pop + "\"Order id error!\"", s[10]);
        Assert.Equal(lives + added, Steps.Number(s[13], "LevelMode/player_main/player_ban_002/font_05"));
        Assert.Equal(gold - price, Steps.Number(s[13], "LevelMode/player_main/player_ban_002/font_06"));
    }

    [Fact]
    public void VolumesSetAreKeptAtTheNextStart()
    {
        string device = Steps.NewDevice(), set = "Config/Set_main_1/";
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.ToLevelMode("St" + Steps.Tag()), new[] {
            "click LevelMode/main_button_set", "type " + set + "Set_tiao_01 30", "type " + set + "Set_tiao_02 60", "click " + set + "email_button_11" }));

        // The slider starts at 100 before anything is typed.
        Assert.Contains(set + "Set_tiao_01 SUI_Set_tiao \"100\"", s[7]);
        // The quit button ends the run, so the next Play on this device is the next start.
        Assert.Contains("-- Application.Quit", s[10]);
        List<string> again = GameServerFixture.Play(device, Steps.Commands(Steps.Returning, new[] { "click LevelMode/main_button_set" }));
        Assert.Contains(set + "Set_tiao_01 SUI_Set_tiao \"30\"", again[5]);
        Assert.Contains(set + "Set_tiao_02 SUI_Set_tiao \"60\"", again[5]);
    }
}
