/*
 * Plays story and world levels on a new device through GameServerFixture.Play and checks the
 * screens by index. The story test clears the first level, then spends all lives on it with a move
 * and a restart each time, until starting it again asks for the shop. The world test clears level
 * 1 and the Docks levels, plays four world levels for three discs each, and checks the world page
 * counters.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>Story chapters and levels, through the player stand-in.</summary>
public class StoryTests
{
    [Fact]
    public void ClearingALevelOpensTheNextAndALevelStartedWithNoLivesLeftAsksForTheShop()
    {
        // a life goes at a play's first move: 30 plays of a move and a restart, the last one left by Esc
        List<string> commands = new List<string>(Steps.Commands(Steps.ToLevelMode("Sl" + Steps.Tag()), new[] {
            "click LevelMode/main_tihuanxx/list_2_T/1", "click TipsPop/tongyong_ban_tanchu_1/friend_button_close01",
            Levels.Level1[0], Levels.Level1[1], Levels.Back, Levels.Level1[0] }));
        // Each of the 29 rounds adds three commands: a move that spends a life, a restart, and the
        // confirmation. Each round therefore adds three screens.
        for (int i = 0; i < 29; i++) commands.AddRange(new[] { "key D", "click TryPlay/flush", Steps.Ok });
        // The move before Escape spends the 30th life. The level is then left, and starting it
        // again with no lives brings up the shop prompt, which the last Ok accepts.
        commands.AddRange(new[] { "key D Escape", Steps.Ok, Levels.Level1[0], Steps.Ok });
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), commands);

        // Before any level is cleared, the chapter counter shows 0 discs out of 12 and level 2 is
        // locked.
        Assert.Contains("LevelMode/main_tihuanxx/list_1/0/font_01 GTextField \"0 / 12\"", s[6]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/1 SUI_gk_ban_jiaoxue [c1=1]", s[6]);
        Assert.Contains("\"Locked.\"", s[7]);
        Assert.DoesNotContain("-- scene PlayScene", s[7]);
        Assert.Equal(3, Levels.Discs(s[10]));
        // Clearing level 1 with its three discs turns the counter into "3 / 12" and unlocks level
        // 2.
        Assert.Contains("LevelMode/main_tihuanxx/list_1/0/font_01 GTextField \"3 / 12\"", s[11]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/0/gk_dian_jiaoxue SUI_gk_dian_jiaoxue [c1=3]", s[11]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/1 SUI_gk_ban_jiaoxue [c1=0]", s[11]);
        // The life count sits in the screen after each move, three screens apart. For k=1, s[15]
        // shows 29, and for k=29, s[99] shows 1.
        for (int k = 1; k < 30; k++) Assert.Contains("TryPlay/Head/text GTextField \"" + (30 - k) + "\"", s[12 + 3 * k]);
        // s[100] follows "key D Escape". s[101] is back in level mode with 0 lives, and s[102]
        // shows the shop prompt instead of starting the level.
        Assert.Contains("\"Leave this level?\"", s[100]);
        Assert.Contains("LevelMode/main_heart/font_01 GTextField \"0\"", s[101]);
        Assert.Contains("\"No lives left. Get more in the shop?\"", s[102]);
        Assert.DoesNotContain("-- scene PlayScene", s[102]);
        Assert.Contains("ShopPop SUI_Shop_mainPop", s[103]);
    }
}

/// <summary>World levels, through the player stand-in.</summary>
public class WorldTests
{
    [Fact]
    public void AfterTheDocksWorldLevelsPlayForWorldDiscsThatUnlockTheSecondPage()
    {
        // Common path prefix of the world page's elements.
        string world = "LevelMode/main_tihuanxx/list_4/";
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Sw" + Steps.Tag()), Levels.Level1, new[] { Levels.Back },
            Levels.Docks, new[] { Levels.Back,
            "click LevelMode/main_tihuanxx/main_button_02", "click " + world + "#0", "click " + world + "#1/gk_dian_01_1",
            "click SavePop/900001/ranking_ban_paiming_04/#1/ranking_button2_tiaozhan", Levels.Docks[2],
            Levels.Next, Levels.Docks[2], Levels.Next, Levels.Docks[2], Levels.Next, Levels.Docks[2], Levels.Back, "click " + world + "#0" }));

        Assert.Contains(world + "#0/font_02 GTextField \"0\"", s[16]);
        Assert.Contains(world + "#0/font_04 GTextField \"10\"", s[16]);
        Assert.Contains(world + "#1/gk_dian_01_1/font_01 GTextField \"1\"", s[17]);
        Assert.Contains(world + "#0 SUI_gk_world_main_1_lock [c1=0]", s[17]);
        Assert.Contains("SavePop/900001/900001/font_03 GTextField \"900001\"", s[18]);
        // Each of the four world levels is won with three discs, so the world counter in s[27]
        // reads 4 × 3 = 12.
        foreach (int i in new[] { 20, 22, 24, 26 }) Assert.Equal(3, Levels.Discs(s[i]));
        Assert.Contains(world + "#0/font_02 GTextField \"12\"", s[27]);
        Assert.Contains(world + "#0 SUI_gk_world_main_1_lock [c1=1]", s[28]);
        Assert.Contains(world + "#1/gk_dian_01_1/font_01 GTextField \"21\"", s[28]);
    }
}
