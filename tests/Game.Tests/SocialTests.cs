using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>Friends, world chat, played through the player stand-in on devices of their own.</summary>
public class SocialTests
{
    public const string Friends = "click LevelMode/list_01/#4",
        Search = "click LevelMode/friend_ban_main/friend_ban_sousuo/ranking_button2_sousuo";

    /// <summary>The first capture of the pattern in the screen.</summary>
    public static string Read(string screen, string pattern) { return Regex.Match(screen, pattern).Groups[1].Value; }

    /// <summary>The player ID shown on the player's own profile in level mode.</summary>
    public static string PlayerId(string screen) { return Read(screen, "LevelMode/player_main/player_ban_002/font_13 GTextField \"([0-9A-Z]+)\""); }

    /// <summary>A in level mode searches B's ID, opens B's profile and asks to be friends.</summary>
    public static string[] Ask(string id)
    {
        return new[] { "type LevelMode/friend_ban_main/friend_ban_sousuo/font_02 " + id, Search, "click PlayerInfo/n1/data/friend_button_tianjia" };
    }

    /// <summary>B in level mode accepts the one request on the Requests tab.</summary>
    public static readonly string[] Accept = { Friends, "click LevelMode/friend_ban_main/1", "click LevelMode/friend_ban_main/list_02/#0/friend_button_open" };

    [Fact]
    public void FriendFoundByTheIdOnHisProfileIsAskedAcceptedSentAHeartAndRemoved()
    {
        string tag = Steps.Tag(), a = Steps.NewDevice(), b = Steps.NewDevice(), nameA = "Fa" + tag, nameB = "Fb" + tag, nameC = "Fc" + tag;
        // Screen 6 of ToLevelMode is level mode, where B's own profile shows the ID.
        string id = PlayerId(GameServerFixture.Play(b, Steps.ToLevelMode(nameB))[6]);
        // A first searches B's ID with its first character made Z, which is checked at sa[10]. A
        // then asks B with the real ID at sa[11] to sa[13].
        List<string> sa = GameServerFixture.Play(a, Steps.Commands(Steps.ToLevelMode(nameA), new[] { Friends, "click LevelMode/friend_ban_main/2",
            "type LevelMode/friend_ban_main/friend_ban_sousuo/font_02 Z" + id.Substring(1), Search }, Ask(id)));
        // a third player C asks B too; B accepts both, then removes C and looks C up by ID
        string idC = PlayerId(GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode(nameC), new[] { Friends, "click LevelMode/friend_ban_main/2" }, Ask(id)))[6]);
        // Returning takes screens 1 to 4. The repeated Accept[2] takes C's request, which is row
        // #0 again once A's is accepted. The heart goes to A at sb[10].
        List<string> sb = GameServerFixture.Play(b, Steps.Commands(Steps.Returning, Accept, new[] { Accept[2],
            "click LevelMode/friend_ban_main/0", "click LevelMode/friend_ban_main/list_01/#0/friend_button_xin" }));
        // InfoPop entry #1 is Remove friend, as sa2[8] shows. sb2[10] is C's profile found by idC,
        // and sb2[11] is the friend list afterwards.
        List<string> sb2 = GameServerFixture.Play(b, Steps.Commands(Steps.Returning, new[] { Friends, "click LevelMode/friend_ban_main/list_01/#1/#3",
            "click InfoPop/Chit_ban_xinxi_1/list_01/#1", "click LevelMode/friend_ban_main/2", "type LevelMode/friend_ban_main/friend_ban_sousuo/font_02 " + idC, Search,
            "click LevelMode/friend_ban_main/0" }));
        // B's heart shows as mail from B at sa2[5]. The mail view is closed before A removes B.
        List<string> sa2 = GameServerFixture.Play(a, Steps.Commands(Steps.Returning, new[] { "click LevelMode/main_button_email", "click Email/email_main_youxiang/friend_button_close01",
            Friends, "click LevelMode/friend_ban_main/list_01/#0/#3", "click InfoPop/Chit_ban_xinxi_1/list_01/#1" }));

        Assert.Contains("friend_ban_sousuo SUI_friend_ban_sousuo [c1=1]", sa[10]);
        Assert.Contains("PlayerInfo/n1/data/font_01 GTextField \"" + nameB + "\"", sa[12]);
        Assert.Contains("PlayerInfo/n1/data/font_13 GTextField \"" + id + "\"", sa[12]);
        Assert.Contains("\"Friend request sent.\"", sa[13]);
        Assert.Matches("friend_ban_main/list_02/[0-9]+/font_02 GTextField \"" + nameA + "\"", sb[6]);
        Assert.Matches("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameA + "\"", sb[9]);
        Assert.Contains("\"Sent.\"", sb[10]);
        // in B's next session C (the second row) is removed and looked up by ID: C's row is gone and A's row keeps A's name
        Assert.Matches("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameA + "\"[\\s\\S]*list_01/[0-9]+/font_02 GTextField \"" + nameC + "\"", sb2[5]);
        Assert.Contains("PlayerInfo/n1/data/font_01 GTextField \"" + nameC + "\"", sb2[10]);
        Assert.Matches("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameA + "\"", sb2[11]);
        Assert.DoesNotMatch("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameC + "\"", sb2[11]);
        Assert.Contains("Email/email_main_youxiang/list_02/#0/font_01 GTextField \"" + nameB + "\"", sa2[5]);
        Assert.Matches("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameB + "\"", sa2[7]);
        Assert.Contains("InfoPop/Chit_ban_xinxi_1/list_01/#1/font_02 GTextField \"Remove friend\"", sa2[8]);
        Assert.DoesNotMatch("friend_ban_main/list_01/[0-9]+/font_02 GTextField \"" + nameB + "\"", sa2[9]);
    }

    [Fact]
    public void AChatMessageWithAFilteredWordArrivesStarredOnAnotherDevice()
    {
        string tag = Steps.Tag(), sender = "Ct" + tag;
        // The receiver runs on its own thread and idles 2400 frames so the sender's message can
        // arrive before it opens chat at screen 8.
        Task<List<string>> receiver = Task.Factory.StartNew(() => GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode("Cr" + tag),
            new[] { "frames 2400", "click Chit/NullCompont/SwitchButton" })), TaskCreationOptions.LongRunning);
        GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToLevelMode(sender), new[] {
            "click Chit/NullCompont/SwitchButton", "type Chit/Chit_main_1/font_02 Hi " + tag + ", shit happens", "click Chit/Chit_main_1/Task_button_04" }));

        // Result blocks until the receiver's session ends. The filtered word comes back as three
        // stars.
        Assert.Matches("list_01/#[0-9]+/font_04 GTextField \"" + sender + "\"\nChit/Chit_main_1/list_01/#[0-9]+/font_05 GTextField \"Hi " + tag + ", \\*\\*\\* happens\"",
            receiver.Result[8]);
    }
}
