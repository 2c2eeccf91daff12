/*
 * Checks friend features between two players and the leaderboards by playing commands and reading
 * each returned screen by index. Three tests reuse Pair, two players who become friends once on
 * first use. The leaderboard test uses a fresh player of its own. Among these tests, mail and
 * hearts go from A to B except the private mail, which B sends to A.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Between two friends, played through the player stand-in: a level card shared by mail, a private mail, the mailbox;
/// and the leaderboards: the card tests and the leaderboard test both like the published level, and a card shows a like over
/// the count the game last downloaded, so they run one after the other here.
/// </summary>
public class FriendTests
{
    /// <summary>Two new players made friends once for these tests: B shows its player ID in level mode, A searches it and asks, B accepts.</summary>
    static readonly Lazy<(string A, string NameA, string B, string NameB)> Pair = new Lazy<(string, string, string, string)>(() =>
    {
        // b must show its player ID first, because A needs it to send the request.
        string tag = Steps.Tag(), a = Steps.NewDevice(), b = Steps.NewDevice();
        // Index 6 is level mode, right after ToLevelMode's six commands.
        string id = SocialTests.PlayerId(GameServerFixture.Play(b, Steps.ToLevelMode("Mb" + tag))[6]);
        // A opens the friends panel's tab 2, then asks for that ID.
        GameServerFixture.Play(a, Steps.Commands(Steps.ToLevelMode("Ma" + tag), new[] { SocialTests.Friends, "click LevelMode/friend_ban_main/2" }, SocialTests.Ask(id)));
        // B's run ends with the accept step, and the screen after its seventh command must list
        // A's name. If this fails, Lazy keeps the exception, so every test that uses Pair fails
        // with it.
        Assert.Matches("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"Ma" + tag + "\"", GameServerFixture.Play(b, Steps.Commands(Steps.Returning, SocialTests.Accept))[7]);
        return (a, "Ma" + tag, b, "Mb" + tag);
    });

    /// <summary>
    /// A finds the published level, opens its creator's profile and likes, collects, comments on
    /// and shares the first card to B by mail. B then opens that mail.
    /// </summary>
    [Fact]
    public void ALevelCardOnItsCreatorsProfileIsLikedCollectedCommentedAndSharedByMail()
    {
        var level = Steps.Published.Value;
        var p = Pair.Value;
        // card is the first card on the profile. likes captures its like count under any
        // friend_ban_01 child.
        string tag = Steps.Tag(), card = "PlayerInfo/n1/list_01/#0/", likes = Regex.Escape(card) + "friend_ban_01/[#0-9]+/font_02 GTextField \"([0-9]+)\"";
        // A already has a character, so ToTitle and the tourist login reach the title. Indices: 8
        // profile, 9 like, 10 collect, 11 to 13 comment, 14 to 16 share to the first friend and
        // send.
        List<string> s = GameServerFixture.Play(p.A, Steps.Commands(Steps.ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/create",
            "click CreateMode/list_01/#0/Zhizao_button_gkss", "type CreateMode/Sousuo_main/Sousuo_ban_01/font_02 " + level.Name, "click CreateMode/Sousuo_main/Sousuo_button_fdj",
            "click CreateMode/Sousuo_main/list_02/" + level.Id + "/" + level.Id + "/ranking_button_kong01", "click " + card + "friend_ban_01/#5",
            "click " + card + "friend_ban_023/friend_ban_03/ranking_button2_shoucang/button", "click " + card + "friend_ban_01/0",
            "type " + card + "friend_ban_023/friend_ban_02/font_06 Nice " + tag, "click " + card + "friend_ban_023/friend_ban_02/ranking_button2_liuyan",
            "click " + card + "friend_ban_01/ranking_button2_fenxiang", "click EmailShare/email_main_gkfenxiang/list_01/#0", "click EmailShare/email_main_gkfenxiang/n15" }));
        // B's index 5 is the mailbox and index 6 the opened mail.
        List<string> sb = GameServerFixture.Play(p.B, Steps.Commands(Steps.Returning, new[] { "click LevelMode/main_button_email", "click Email/email_main_youxiang/list_01/#0" }));

        Assert.Contains("PlayerInfo/n1/data/font_01 GTextField \"" + level.Creator + "\"", s[8]);
        // The like raises the count by one, for example from 7 to 8.
        Assert.Equal(int.Parse(SocialTests.Read(s[8], likes)) + 1, int.Parse(SocialTests.Read(s[9], likes)));
        Assert.Contains(card + "friend_ban_023/friend_ban_03/ranking_button2_shoucang SUI_ranking_button2_shoucang [c1=1]", s[10]);
        // The comment appears as A's name, a full-width colon, then the text. The tag tells this
        // run's comment apart from others.
        Assert.Matches("list_02/" + level.Id + "/ranking_ban_paiming_04/[0-9]+/ranking_ban_paiming_03/list_01/#[0-9]+/font_02 GRichTextField \"" + p.NameA + "：Nice " + tag + "\"", s[13]);
        // Pair made B A's friend, so B must appear in the share list.
        Assert.Matches("EmailShare/email_main_gkfenxiang/list_01/[0-9]+/font_02 GTextField \"" + p.NameB + "\"", s[15]);
        Assert.Contains("\"Sent.\"", s[16]);
        Assert.Contains("Email/email_main_youxiang/list_01/#0/font_01 GTextField \"" + p.NameA + "\"", sb[5]);
        Assert.Contains("EmailLevelInfo/email_main_fenxiang/" + level.Id + " SUI_ranking_ban_paiming_all", sb[6]);
    }

    [Fact]
    public void APrivateMailToAFriendArrivesWithItsTextAndAnEmptyOneIsNotSent()
    {
        var p = Pair.Value;
        // write is the compose panel. email_button_09 is clicked once while empty and once after
        // typing.
        string text = "Meet at the docks " + Steps.Tag(), write = "SendEmail/email_main_write_1/";
        // Indices: 5 friends, 6 first friend's info pop-up, 7 Send mail, 8 empty send, 9 type, 10
        // send.
        List<string> sb = GameServerFixture.Play(p.B, Steps.Commands(Steps.Returning, new[] { SocialTests.Friends,
            "click LevelMode/friend_ban_main/list_01/#0/#3", "click InfoPop/Chit_ban_xinxi_1/list_01/#2",
            "click " + write + "email_button_09", "type " + write + "font_03 " + text, "click " + write + "email_button_09" }));
        List<string> sa = GameServerFixture.Play(p.A, Steps.Commands(Steps.Returning, new[] { "click LevelMode/main_button_email" }));

        Assert.Contains("InfoPop/Chit_ban_xinxi_1/list_01/#2/font_02 GTextField \"Send mail\"", sb[6]);
        // After the empty send the compose panel stays open with no Sent pop-up.
        Assert.Contains(write, sb[8]);
        Assert.DoesNotContain("\"Sent.\"", sb[8]);
        Assert.Contains("\"Sent.\"", sb[10]);
        Assert.Contains("Email/email_main_youxiang/list_01/#0/font_01 GTextField \"" + p.NameB + "\"", sa[5]);
        Assert.Contains("Email/email_main_youxiang/list_01/#0/font_02 GTextField \"" + text + "\"", sa[5]);
        // No second mail: the empty send left nothing, and the other tests here only mail from A
        // to B.
        Assert.DoesNotContain("Email/email_main_youxiang/list_01/#1", sa[5]);
    }

    [Fact]
    public void AHeartsLifeClaimedFromTheMailboxRaisesTheLivesThenItIsDeletedAndTheNoticesAreListed()
    {
        var p = Pair.Value;
        // A sends a heart to its first friend, B.
        GameServerFixture.Play(p.A, Steps.Commands(Steps.Returning, new[] { SocialTests.Friends, "click LevelMode/friend_ban_main/list_01/#0/friend_button_xin" }));
        string box = "Email/email_main_youxiang/", lives = "LevelMode/main_heart/font_01 GTextField \"([0-9]+)\"";
        // Indices: 4 level mode, 5 mailbox, 6 list_02 view, 7 claim the first entry, 8 OK, 9
        // delete, 10 notices view.
        List<string> s = GameServerFixture.Play(p.B, Steps.Commands(Steps.Returning, new[] { "click LevelMode/main_button_email", "click " + box + "email_button_02",
            "click " + box + "list_02/#0", Steps.Ok, "click " + box + "email_button_04", "click " + box + "email_button_02_1" }));

        Assert.Contains(box + "list_02/#0/font_01 GTextField \"" + p.NameA + "\"", s[6]);
        Assert.Contains(box + "list_02/#0/font_02 GTextField \"Life x1\"", s[6]);
        Assert.Contains("\"You got:", s[7]);
        // Lives are compared with level mode before the mailbox opened. For example, 3 there must
        // become 4.
        Assert.Equal(int.Parse(SocialTests.Read(s[4], lives)) + 1, int.Parse(SocialTests.Read(s[7], lives)));
        Assert.DoesNotContain(box + "list_02/#0", s[9]);
        // State c1=2 shows the notice list loaded from notices.json, in file order.
        Assert.Contains("Email/email_main_youxiang SUI_email_main_youxiang [c1=2", s[10]);
        Assert.Contains(box + "email_main_gonggao/list_01/#0/font_01 GTextField \"New levels\"", s[10]);
        Assert.Contains(box + "email_main_gonggao/list_01/#1/font_01 GTextField \"Maintenance Friday\"", s[10]);
    }

    /// <summary>
    /// A fresh player likes and passes the published level, then finds its own name and the level's
    /// likes in the ranking panel.
    /// </summary>
    [Fact]
    public void APassOfAnotherPlayersLevelAndItsLikeShowInTheChallengeAndLikesTabs()
    {
        var level = Steps.Published.Value;
        // card is the level's row in the search results. Its #1 holds both the like count and the
        // like button.
        string name = "Rk" + Steps.Tag(), card = "CreateMode/Sousuo_main/list_02/" + level.Id + "/ranking_ban_paiming_04/1/";
        // Indices: 9 results, 10 like, 11 challenge, 12 play, 13 leave, 14 back, 15 story, 16
        // ranking panel, 17 tab list_00/#2.
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.NewRole(name), new[] {
            "click FirstScreen/create", "click CreateMode/list_01/#0/Zhizao_button_gkss", "type CreateMode/Sousuo_main/Sousuo_ban_01/font_02 " + level.Name,
            "click CreateMode/Sousuo_main/Sousuo_button_fdj", "click " + card + "#1", "click " + card + "ranking_button2_tiaozhan", "key S S A D D A W W W W W",
            "click WinPop/jiesuan_main_1/jiesuan_button_01", "click CreateMode/main_button_back", "click FirstScreen/story",
            "click LevelMode/list_01/#3", "click LevelMode/ranking_ban_main/list_00/#2" }));
        int liked = int.Parse(SocialTests.Read(s[10], Regex.Escape(card) + "#1/font_02 GTextField \"([0-9]+)\""));

        Assert.Equal(int.Parse(SocialTests.Read(s[9], Regex.Escape(card) + "#1/font_02 GTextField \"([0-9]+)\"")) + 1, liked);
        Assert.Contains("WinPop SUI_jiesuan_main", s[12]);
        // After the pass the new player's name must appear in list_01.
        Assert.Matches("ranking_ban_main/list_01/[0-9]+/font_02 GTextField \"" + name + "\"", s[16]);
        string row = "ranking_ban_main/list_03/" + level.Id + "/" + level.Id + "/";
        Assert.Contains(row + "font_04 GTextInput \"" + level.Name + "\"", s[17]);
        // This is only a lower bound, because other tests like the same level, so the tab may show
        // more than this test saw.
        Assert.True(int.Parse(SocialTests.Read(s[17], row + "font_07 GTextField \"([0-9]+)\"")) >= liked);
    }
}
