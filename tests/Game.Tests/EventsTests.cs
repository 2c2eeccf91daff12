/*
 * Plays event pages in level mode through GameServerFixture.Play and reads each screen it returns
 * by index: index 0 is after the start, and index i is after the i-th command. Every run begins
 * with a new character from Steps.ToLevelMode, whose six commands end in level mode, so the test's
 * own commands start at index 7. Texts come out of the screens through Steps.Text, Steps.Number
 * and regular expressions. Each gold check compares the main bar on the screen just before one
 * claim with the screen just after it, so the difference is that claim's reward.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Recommended levels and the liveness chest, sky tower, played through the player stand-in.</summary>
public class EventsTests
{
    [Fact]
    public void RecommendedLevelPlayedFillsTheLivenessBarByItsDiscsAndTheChestThenGivesItsReward()
    {
        // Built on first use and shared. The key line below is the same one Steps.Published used
        // to pass this level.
        var level = Steps.Published.Value;
        // live is the liveness panel. chest is its first chest, whose font_01 shows progress as
        // (done/needed) and whose font_02 shows the reward amount. claim is clicked twice, once
        // before playing and once after.
        string live = "LevelMode/huodong_main/huodong_main_02/huodong_ban_02/", chest = live + "List_01/#0", claim = "click " + live + "huodong_button_02";
        // Indices: 7 Events, 8 liveness tab, 9 first claim, 10 challenge the level's row, 11 play
        // it, 12 leave the win pop-up, 13 second claim.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Lv" + Steps.Tag()), new[] {
            Economy.Events, "click LevelMode/huodong_main/huodong_button_main/list_01/#1", claim,
            "click LevelMode/huodong_main/huodong_main_02/list_03/" + level.Id + "/ranking_ban_paiming_04/1/ranking_button2_tiaozhan",
            "key S S A D D A W W W W W", "click WinPop/jiesuan_main_1/jiesuan_button_01", claim }));

        // The trailing space ties the row to this exact id, so a longer id that starts with the
        // same digits does not match.
        Assert.Contains("LevelMode/huodong_main/huodong_main_02/list_03/" + level.Id + " ", s[8]);
        // A new character must start at zero progress. Group 1 holds the number of discs the chest
        // needs.
        Match need = Regex.Match(Steps.Text(s[8], chest + "/font_01"), "^\\(0/([0-9]+)\\)$");
        Assert.True(need.Success);
        // below its count the chest gives nothing
        Assert.DoesNotContain("You got", s[9]);
        // the level's discs fill the bar; the chest then gives its reward
        int discs = Regex.Matches(s[11], "TryPlay/Loader_[0-9] GLoader \"ui://Z_flag_tx/ranking_pan_02\"").Count;
        // s[11] is the screen after the keys. The win pop-up there shows the level was passed, and
        // the disc loaders counted above are the discs just won.
        Assert.Contains("WinPop SUI_jiesuan_main", s[11]);
        // The bar rises by exactly the discs won. For example, 3 discs against a need of 5 must
        // read (3/5).
        Assert.Equal("(" + discs + "/" + need.Groups[1].Value + ")", Steps.Text(s[12], chest + "/font_01"));
        Assert.Contains(Economy.Pop + "\"You got:", s[13]);
        // The quantity after the image tag must equal the amount the chest showed before any
        // claim.
        Assert.Contains("/>x" + Steps.Text(s[8], chest + "/font_02") + "\"", s[13]);
        // its gold shows on the main bar at once
        Assert.Equal(Steps.Number(s[12], Economy.Gold) + int.Parse(Steps.Text(s[8], chest + "/font_02")), Steps.Number(s[13], Economy.Gold));
    }

    /// <summary>
    /// Climbs three floors and checks the floor gift, labelled F3: clicked before the climb it pays
    /// nothing, and clicked after it pays.
    /// </summary>
    [Fact]
    public void TowerClimbUsesATowerLifeCountsWonFloorsAndTheFloorGiftIsClaimed()
    {
        // t is the tower panel. Each floor line is expected to clear one floor, since three of
        // them must raise the counter by three.
        string t = "LevelMode/huodong_main/Ttt_main/", floor = "key D D D D D D D D";
        // Indices: 8 tower tab, 9 gift clicked too early, 10 start the climb, 11 to 13 three
        // floors, 14 back on the panel, 15 gift clicked again.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Tw" + Steps.Tag()), new[] {
            Economy.Events, "click LevelMode/huodong_main/huodong_button_main/list_01/#2", "click " + t + "AwardNull/#0",
            "click " + t + "Ttt_ban_01/Ttt_button_01", floor, floor, floor, "click TryPlay/return", "click " + t + "AwardNull/#0" }));

        Assert.Equal("F3", Steps.Text(s[8], t + "AwardNull/#0/font_02"));
        Assert.Contains(t + "AwardNull/#0 SUI_Ttt_libao [c1=0]", s[9]);
        Assert.DoesNotContain("You got", s[9]);
        Assert.Contains("-- scene PlayScene", s[10]);
        // If the counter read Floor 5 at index 8, it must read Floor 8 after the three climbs.
        Assert.Equal("Floor " + (Steps.Number(s[8], t + "Ttt_ban_01/font_01") + 3), Steps.Text(s[14], t + "Ttt_ban_01/font_01"));
        string[] lives = Steps.Text(s[8], t + "Ttt_ban_01/font_06").Split('/');
        // The climb costs one life however many floors it spans. For example, 3/5 at the start
        // must show 2/5, and the maximum stays the same.
        Assert.Equal((int.Parse(lives[0]) - 1) + "/" + lives[1], Steps.Text(s[14], t + "Ttt_ban_01/font_06"));
        // After the climb the gift shows c1=1, and the same click now brings a reward pop-up.
        Assert.Contains(t + "AwardNull/#0 SUI_Ttt_libao [c1=1]", s[15]);
        Assert.Contains(Economy.Pop + "\"You got:", s[15]);
        // the gift's gold shows on the main bar at once
        int gift = int.Parse(Regex.Match(s[15], "main_money'height='30' width='30' />x([0-9]+)").Groups[1].Value);
        // The amount comes from the pop-up itself, the number after the gold icon, and must match
        // the rise on the main bar.
        Assert.Equal(Steps.Number(s[14], Economy.Gold) + gift, Steps.Number(s[15], Economy.Gold));
    }

}

/// <summary>Redeem, invite and feedback codes, video reward, played through the player stand-in.</summary>
public class CodesAndVideoTests
{
    /// <summary>
    /// Device A submits a wrong redeem code, then the typed code, then the same code again, and
    /// then sends feedback. Device B submits A's invite code twice.
    /// </summary>
    [Fact]
    public void RedeemCodeWrongFailsRightOnceInviteCodeFromAnotherDeviceOnceFeedbackSent()
    {
        // c is the codes panel. redeem submits the field n0/font_02, and invite submits the field
        // huodong_ban_05/font_02.
        string c = "LevelMode/huodong_main/huodong_main_06/", redeem = "click " + c + "n0/n1", invite = "click " + c + "huodong_ban_05/n4";
        // The failure is read at index 10 and the final send at index 18, which places
        // Economy.Redeem's commands at indices 7 to 10.
        List<string> a = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Ca" + Steps.Tag()), Economy.Redeem("WRONG"), new[] {
            Steps.Ok, "type " + c + "n0/font_02 1", redeem, Steps.Ok, redeem, Steps.Ok,
            "type LevelMode/huodong_main/huodong_main_07/font_03 More levels please", "click LevelMode/huodong_main/huodong_main_07/huodong_button_09" }));

        Assert.Contains(Economy.Pop + "\"Failed.\"", a[10]);
        Assert.Contains(Economy.Pop + "\"Success!\"", a[13]);
        // a[12] is after typing the code and a[13] after submitting it, so the gold rise belongs
        // to this redemption.
        Assert.True(Steps.Number(a[13], Economy.Gold) > Steps.Number(a[12], Economy.Gold));
        // The same code submitted a second time fails.
        Assert.Contains(Economy.Pop + "\"Failed.\"", a[15]);
        Assert.Contains(Economy.Pop + "\"Sent.\"", a[18]);

        // B types the invite code that A's panel showed at a[8], so the code comes from another
        // device.
        List<string> b = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Cb" + Steps.Tag()), new[] {
            Economy.Events, "click LevelMode/huodong_main/huodong_button_main/list_01/#4",
            "type " + c + "huodong_ban_05/font_02 " + Steps.Text(a[8], c + "huodong_ban_04/font_02"), invite, Steps.Ok, invite }));
        // b[10] is the first submit, b[11] the OK and b[12] the second submit, which must fail.
        Assert.Contains(Economy.Pop + "\"Success!\"", b[10]);
        Assert.Contains(Economy.Pop + "\"Failed.\"", b[12]);
    }

    /// <summary>
    /// Without shown ads, watching grants nothing. Run again on the same device under
    /// AdsShownPlayer.dll, the same clicks pay the reward and use up one watch.
    /// </summary>
    [Fact]
    public void VideoNotShownGrantsNothingShownByTheTestsOwnCallIsRewarded()
    {
        // The device is kept so the second run returns to the same character through
        // Steps.Returning.
        string device = Steps.NewDevice(), v = "LevelMode/huodong_main/huodong_main_03/";
        string[] watch = { Economy.Events, "click LevelMode/huodong_main/huodong_button_main/list_01/#3", "click " + v + "huodong_button_05" };
        // Indices: 7 Events, 8 video tab, 9 watch button.
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.ToLevelMode("Vd" + Steps.Tag()), watch));

        string left = Steps.Text(s[8], v + "count");
        Assert.Equal(left, Steps.Text(s[9], v + "count"));
        Assert.Equal(Steps.Number(s[8], Economy.Gold), Steps.Number(s[9], Economy.Gold));
        Assert.DoesNotContain("You got", s[9]);

        // Returning has four commands, so the video tab is t[6] and the watch result is t[7].
        List<string> t = GameServerFixture.Play(device, Steps.Commands(Steps.Returning, watch), program: "AdsShownPlayer.dll");
        int reward = Steps.Number(t[6], v + "font_02");
        Match count = Regex.Match(left, "\\(([0-9]+)/([0-9]+)\\)");
        // The counter is the same across runs, so the failed first watch spent nothing.
        Assert.Equal(left, Steps.Text(t[6], v + "count"));
        Assert.Contains(Economy.Pop + "\"You got:\\n<img src='ui://Z_flag_tx/main_money'height='30' width='30' />x" + reward + "\"", t[7]);
        Assert.Equal(Steps.Number(t[6], Economy.Gold) + reward, Steps.Number(t[7], Economy.Gold));
        // EndsWith allows text before the counter. If left was (3/5), the text must end with
        // (2/5).
        Assert.EndsWith("(" + (int.Parse(count.Groups[1].Value) - 1) + "/" + count.Groups[2].Value + ")", Steps.Text(t[7], v + "count"));
    }
}
