using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Playing story levels, the WinPop, dying and reviving, the in-level bar, through the player stand-in.</summary>
public class PlayTests
{
    [Fact]
    public void WinPopRecordsThePassOpensTheNextLevelAndTakesALikeAndAComment()
    {
        string name = "Pw" + Steps.Tag(), words = "Nice " + Steps.Tag();
        string talk = "WinPop/jiesuan_main_1/ranking_ban_paiming_02/ranking_ban_paiming_03/";
        // Screens: [8] level 1 won, [10] level 2 won, [11] liked, [12] disliked, [13] comments
        // open, [15] the comment posted, [16] level mode, [17] level 2 again, [18] 300 frames
        // later.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode(name), Levels.Level1, new[] {
            Levels.Next, "key D D D D D D D D D D W W D D W W W S S D D X X X X X X X X X X D D D D D D D",
            "click WinPop/jiesuan_main_1/#6", "click WinPop/jiesuan_main_1/#5",
            "click " + talk + "ranking_button2_liuyan", "type " + talk + "font_06 " + words, "click " + talk + "ranking_button2_liuyan",
            Levels.Back, "click LevelMode/main_tihuanxx/list_2_T/1", "frames 300" }));

        Assert.Contains("WinPop SUI_jiesuan_main", s[8]);
        Assert.Contains("WinPop SUI_jiesuan_main", s[10]);
        int likes = int.Parse(Regex.Match(s[10], "WinPop/jiesuan_main_1/#6/font_02 GTextField \"([0-9]+)\"").Groups[1].Value);
        Assert.Contains("WinPop/jiesuan_main_1/#6/font_02 GTextField \"" + (likes + 1) + "\"", s[11]);
        Assert.Contains("WinPop/jiesuan_main_1/#6 SUI_ranking_button2_zan [c1=1]", s[12]);
        // A dislike after a like leaves the like on and the dislike off.
        Assert.Contains("WinPop/jiesuan_main_1/#5 SUI_ranking_button2_cai [c1=0]", s[12]);
        Assert.DoesNotContain(talk + "list_01/#0", s[13]);
        Assert.Contains(talk + "list_01/#0/font_02 GRichTextField \"" + name + "：" + words + "\"", s[15]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/1/gk_dian_jiaoxue SUI_gk_dian_jiaoxue [c1=3]", s[16]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/2 SUI_gk_ban_jiaoxue [c1=0]", s[16]);
        Assert.Contains("LevelMode/main_tihuanxx/list_2_T/3 SUI_gk_ban_jiaoxue [c1=1]", s[16]);
        // played again: the comment crosses the screen on its own and leaves it, and the comments panel closes
        Assert.Matches("DanmakuSystem/Container_[01]/#[0-9]+/text GRichTextField \"" + words + "\"", s[17]);
        // Fewer than 900 frames pass from level mode to the comment on screen.
        Assert.True(Levels.Frame(s[17]) - Levels.Frame(s[16]) < 900);
        Assert.DoesNotContain("\nDanmakuSystem", s[18]);
    }

    [Fact]
    public void ARevivalForGoldBringsTheHeroBackAndASecondDeathGivesTheFailedPop()
    {
        // after the fall the camera shows the floor tile the hero walked from at 467,512: a tap picks it, a second one revives there
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Pd" + Steps.Tag()), new[] {
            Levels.Level1[0], "key W W", "click TipsPop/tongyong_ban_tanchu_1/email_button_06", "touch 467 512", "touch 467 512", "key D",
            "key W W", "click FailedPop/jiesuan_main_1/jiesuan_button_02", "click TryPlay/return" }));

        Assert.Contains("\"Revive for 3 gold?\"", s[8]);
        Assert.Equal(1, Levels.Discs(s[12]));
        Assert.DoesNotContain("\nFailedPop", s[12]);
        Assert.Contains("FailedPop SUI_jiesuan_main_f", s[13]);
        // The second death offers no revival.
        Assert.DoesNotContain("Revive for", s[13]);
        Assert.DoesNotContain("\nFailedPop", s[14]);
        // Head shows the lives, and the retry took one, from 30 to 29.
        Assert.Contains("TryPlay/Head/text GTextField \"29\"", s[14]);
        Assert.Contains("LevelMode/main_heart/font_02 GTextField \"197\"", s[15]);
    }

    [Fact]
    public void TheBarAsksBeforeLeavingAfterAMoveRestartsForALifeAndTogglesTheOverview()
    {
        // Screens: [7] the level begun, [8] a disc taken, [9] the leave prompt, [10] still
        // playing, [11] the restart prompt, [12] restarted, [13]-[15] the overview, [16] level
        // mode.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Pb" + Steps.Tag()), new[] {
            Levels.Level1[0], "key D D", "click TryPlay/return", "click TipsPop/tongyong_ban_tanchu_1/email_button_06",
            "click TryPlay/flush", Steps.Ok, "click TryPlay/scaleScreen", "click TipsPop/tongyong_ban_tanchu_1/email_button_06",
            "click TryPlay/scaleScreen", "click TryPlay/return" }));

        Assert.Contains("TryPlay/Head/text GTextField \"30\"", s[7]);
        Assert.Equal(1, Levels.Discs(s[8]));
        Assert.Contains("\"Leave this level?\"", s[9]);
        Assert.Contains("-- scene PlayScene", s[10]);
        Assert.Equal(1, Levels.Discs(s[10]));
        Assert.Contains("\"Restart this level from the beginning?\"", s[11]);
        Assert.Contains("TryPlay/Head/text GTextField \"29\"", s[12]);
        // The restart drops the disc taken before it.
        Assert.Equal(0, Levels.Discs(s[12]));
        Assert.Contains("\"See the whole map?\"", s[13]);
        Assert.Contains("TryPlay/scaleScreen SUI_C_ScaleScreen [button=0 c1=1]", s[14]);
        Assert.Contains("TryPlay/scaleScreen SUI_C_ScaleScreen [button=0 c1=0]", s[15]);
        // With no move made since the restart, Return leaves at once and shows no prompt.
        Assert.Contains("-- scene UIScene", s[16]);
        Assert.Contains("LevelMode/main_heart/font_01 GTextField \"29\"", s[16]);
        // The lives in level mode match the in-level count after the restart.
        Assert.Contains("LevelMode/main_heart/font_02 GTextField \"199\"", s[16]);
    }
}

/// <summary>The story levels from the first to The Lab's first, each won with its mechanics, one after another by Next.</summary>
public class MechanicsTests
{
    [Fact]
    public void SwipesCratesKeysBombsLeversWormholesIceCrackedFloorsSwitchesAndAMovingFloor()
    {
        // Each win is followed by Next, so the wins fall on screens [10], [12], [16] and so on, as
        // checked below.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Pm" + Steps.Tag()), new[] {
            Levels.Level1[0], "touch 360 640 460 640", "touch 360 640 460 645", "key D D D D W S D", Levels.Next,
            // Training Camp 2: a key opens the chest, the chest the hidden floor
            "key D D D D D D D D D D W W D D W W W S S D D X X X X X X X X X X D D D D D D D", Levels.Next,
            // 3: a bomb pushed next to the stone blows it up after the hero stepped away; the lever puts the fire out
            "key D D D D D D D", "key D A", "key D D D D D D D D D W W S D D D", Levels.Next,
            // 4: a wormhole
            "key W D S D D D W D S D", Levels.Next,
            // The Docks: a crate pushed into the water makes a bridge; ice slides
            Levels.Docks[2], Levels.Next, Levels.Docks[4], Levels.Next,
            // Outer Wall: cracked floors fall 1.2 s after a step; a crate on the switch lowers the spikes
            "key W D S D D D W W S S D D D D W D S", Levels.Next, "key W W S D S S D D W D D D D D", Levels.Next,
            // Barracks: bombs, a tree, hay, a stone, key and chest
            "key S D W D D D D D D W D S", Levels.Next, "key D S", "key D D W", "key S D D", "key D", "key D", "key D W D S D", Levels.Next,
            // The Lab 1: the floor moving to and fro over the water carries the hero across
            "frames 160", "key W A D D S D X X X X X X X X X X X X X X D W D S D" }));

        // The first swipe takes no disc, and the second takes one.
        Assert.Equal(0, Levels.Discs(s[8]));
        Assert.Equal(1, Levels.Discs(s[9]));
        foreach (int i in new[] { 10, 12, 16, 18, 20, 22, 24, 26, 35, 38 })
        {
            Assert.Contains("WinPop SUI_jiesuan_main", s[i]);
            Assert.Equal(3, Levels.Discs(s[i]));
        }
        Assert.Contains("\"Push the bomb next to the stone and step away: it blows up what is around it.\"", s[14]);
        // The hero stepped away in time, so after the blast there is no death and no offer to
        // revive.
        Assert.DoesNotContain("Revive for", s[15]);
        // Barracks 1 is won, but its discs are not counted.
        Assert.Contains("WinPop SUI_jiesuan_main", s[28]);
    }
}

/// <summary>Command lists the story and play tests share: story levels won with all their discs, the WinPop's buttons.</summary>
public static class Levels
{
    public const string Back = "click WinPop/jiesuan_main_1/jiesuan_button_01", Next = "click WinPop/jiesuan_main_1/jiesuan_button_03";
    /// <summary>
    /// [0] opens the first story level, and [1] wins it with all its discs.
    /// </summary>
    public static readonly string[] Level1 = { "click LevelMode/main_tihuanxx/list_2_T/0", "key D D D D D D W S D" };
    /// <summary>
    /// [0] and [1] open The Docks' first level, [2] wins it, [3] is Next, and [4] wins the second.
    /// </summary>
    public static readonly string[] Docks = { "click LevelMode/main_tihuanxx/list_1/1", "click LevelMode/main_tihuanxx/list_2/0",
        "key W S D D D D W D S S D W D", Next, "key W S D X X X X W S S D W" };

    /// <summary>Discs collected so far, as the in-level bar shows them.</summary>
    public static int Discs(string screen) { return Regex.Matches(screen, "\nTryPlay/Loader_[0-9] ").Count; }

    /// <summary>The frame the screen was printed at.</summary>
    public static int Frame(string screen) { return int.Parse(Regex.Match(screen, "-- scene [^,]*, frame ([0-9]+)").Groups[1].Value); }
}
