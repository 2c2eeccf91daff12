using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Command lists and screen paths the create-mode tests share.</summary>
static class Create
{
    /// <summary>
    /// Slot and Upload end in "/" so an index and a child are appended. Slot indexes are zero
    /// based: Slot + "3" is the fourth slot, which the test comments call slot 4.
    /// </summary>
    public const string Slot = "CreateMode/Zhizao_main/liat_01/", Upload = "EditorUpload/ranking_ban_paiming_all/ranking_ban_paiming_01/",
        Edit = "click EditorUpload/ranking_ban_paiming_all/ranking_ban_paiming_04/1/ranking_button2_bianji",
        Cancel = "click TipsPop/tongyong_ban_tanchu_1/email_button_06",
        Save = "click UIWorld/UpUI/Save", Return = "click UIWorld/UpUI/Return", Tryplay = "click UIWorld/UpUI/Tryplay";

    /// <summary>In create mode on a device that has not edited yet: the editor and create mode tutorials in this slot;
    /// they save their level there and end with that slot's upload panel open (18 commands).</summary>
    public static string[] Tutorial(int slot) { return Steps.Commands(Steps.EditorTutorial(slot), Steps.CreateTutorial); }
}

/// <summary>Level slots and test-play from the editor and back, each on a new device.</summary>
public class CreateSlotsTests
{
    [Fact]
    public void SlotUnlockedWithGoldAndLevelDeletedWhilePublishAndEmptyNameAreRefused()
    {
        // Each s[i] is the screen after one command of this run. Adding or removing a command
        // shifts every later index, e.g. s[6] after the create click and s[7] after the slot
        // button.
        string device = Steps.NewDevice(), gold = "CreateMode/main_heart/font_02";
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.NewRole("S" + Steps.Tag()),
            new[] { "click FirstScreen/create", "click " + Create.Slot + "3/Button", Steps.Ok, "click " + Create.Slot + "4/Button", Steps.Ok, Create.Cancel },
            Create.Tutorial(3),
            new[] { "click " + Create.Upload + "ranking_button2_shangchuan", Create.Cancel, "type " + Create.Upload + "font_04 ", Steps.Ok,
                "click EditorUpload/bg", "click " + Create.Slot + "3/X", Steps.Ok }));

        // slot 4 is locked; its price is asked, paid from the gold, and the next one (slot 5) costs more than is left
        Assert.Contains(Create.Slot + "3 SUI_Zhizao_ban [c1=2", s[6]);
        // Reads the number after the image in the unlock prompt. If the text changes, the empty
        // group makes int.Parse throw a FormatException instead of failing an assertion.
        Func<string, int> price = screen => int.Parse(Regex.Match(screen, "Unlock a new slot for <img[^>]*/>x([0-9]+)\\?").Groups[1].Value);
        Assert.Contains(Create.Slot + "3 SUI_Zhizao_ban [c1=1", s[8]);
        // Gold before, minus the price asked. E.g. 500 shown and 300 asked leaves 200, which s[8]
        // must show.
        int left = int.Parse(Steps.Text(s[6], gold)) - price(s[7]);
        Assert.Equal(left, int.Parse(Steps.Text(s[8], gold)));
        // This must hold. Otherwise the Ok after slot 5's prompt buys it and s[10] shows no
        // refusal.
        Assert.True(left < price(s[9]));
        Assert.Contains("\"Not enough gold.\"", s[10]);
        // the unlocked slot takes the tutorial's level, and the gold shown on coming back is less by the price
        string id = Steps.Text(s[29], Create.Slot + "3/font_02");
        Assert.Equal(left, int.Parse(Steps.Text(s[29], gold)));
        Assert.Equal(id, Steps.Text(s[29], Create.Upload + "font_03"));
        // publishing before the level's own pass asks to clear it first, and it stays unpublished; an empty name is refused
        Assert.Contains("\"Clear your level first to upload it.\"", s[30]);
        // Only c4=1 is required inside the row's bracketed state. The other controllers may take
        // any value.
        Assert.Matches("ranking_ban_paiming_01 SUI_ranking_ban_paiming_01 \\[[^\\]]*c4=1", s[31]);
        // The typed text after the path is empty, because the command ends with the space.
        Assert.Contains("\"Please enter a name.\"", s[32]);
        // The refused name leaves the default name in place.
        Assert.Equal("Unknown", Steps.Text(s[33], Create.Upload + "font_04"));
        // deleted: the slot is empty again
        Assert.Contains("\"Delete this level?\"", s[35]);
        Assert.Contains(Create.Slot + "3 SUI_Zhizao_ban [c1=1", s[36]);

        // the next login: slot 4 still unlocked and empty, slot 5 locked, the gold as it was left
        string next = GameServerFixture.Play(device, Steps.Commands(Steps.ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/create" }))[4];
        Assert.Contains(Create.Slot + "3 SUI_Zhizao_ban [c1=1", next);
        Assert.Contains(Create.Slot + "4 SUI_Zhizao_ban [c1=2", next);
        // Quoted, so the deleted id cannot match inside a longer number.
        Assert.DoesNotContain("\"" + id + "\"", next);
        Assert.Equal(left, int.Parse(Steps.Text(next, gold)));

        // publishing after the level's own 3-disc pass and renaming it are walked (and checked) once for all tests in Steps.Published
        _ = Steps.Published.Value;
    }

    [Fact]
    public void TestPlayComesBackToTheSameLevelAndTheNextSlotOpensItsOwn()
    {
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.NewRole("T" + Steps.Tag()),
            new[] { "click FirstScreen/create" }, Create.Tutorial(0),
            new[] { "click EditorUpload/bg", "click " + Create.Slot + "1/Button", "touch 73 110 360 533", "touch 159 110 360 747", "touch 200 110 360 853",
                Create.Tryplay, "key S S A D D A", "click TryPlay/eidtor", Create.Tryplay, "key S S", "click TryPlay/eidtor", Create.Save, Steps.Ok, Create.Return,
                "click " + Create.Slot + "2/Button", Create.Tryplay, "click TryPlay/return",
                "click " + Create.Slot + "1/Button", Create.Edit, Create.Tryplay, "key S S A D D A" }));

        // slot 2's level tested and back in the editor, then saved
        Assert.Contains("-- scene PlayScene", s[30]);
        Assert.Contains("TryPlay SUI_GamePlay", s[30]);
        // "S S A D D A" must reach all three discs of the level built by the three touches above.
        Assert.Equal(3, Levels.Discs(s[31]));
        // tested again after the editor button: the first disc lights one mark
        Assert.Equal(1, Levels.Discs(s[34]));
        Assert.Contains("-- scene EditorScene", s[35]);
        // A server id is 8 digits starting with 1, e.g. 10000042.
        Assert.Matches("^1[0-9]{7}$", Steps.Text(s[38], Create.Slot + "1/font_02"));
        // slot 3 tested and left by Return, back to the slot list
        Assert.Contains("-- scene PlayScene", s[40]);
        // c1=1 is the state an empty, unlocked slot shows, as after the delete in the slot test.
        Assert.Contains(Create.Slot + "2 SUI_Zhizao_ban [c1=1", s[41]);
        // slot 2 opened again has its own level, as it came back from its test: its floors lead to all three discs
        Assert.DoesNotContain("TryPlay/Loader_1", s[44]);
        // Same keys, same level: three marks must show, so the slot kept the level tested before.
        Assert.Contains("TryPlay/Loader_3 GLoader", s[45]);
    }
}

/// <summary>History, collections, search and random levels; save and upload; each on a new device, with another player's level.</summary>
public class CreateSaveAndSearchTests
{
    [Fact]
    public void AnotherPlayersLevelFoundByNameIsCollectedAndPlayedIntoHistory()
    {
        var pub = Steps.Published.Value;
        // A found level sits one row deeper, under its id twice.
        string found = "CreateMode/Sousuo_main/list_02/" + pub.Id + "/", row = pub.Id + "/" + pub.Id + "/";
        List<string> s = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.NewRole("H" + Steps.Tag()), new[] {
            "click FirstScreen/create", "click CreateMode/list_01/#0/Zhizao_button_gkss",
            "type CreateMode/Sousuo_main/Sousuo_ban_01/font_02 " + pub.Name, "click CreateMode/Sousuo_main/Sousuo_button_fdj",
            "click " + found + "ranking_ban_paiming_04/1/ranking_button2_shoucang/button", "click " + found + "ranking_ban_paiming_04/1/ranking_button2_tiaozhan",
            "key S S A D D A W W W W W", "click WinPop/jiesuan_main_1/jiesuan_button_01",
            "click CreateMode/list_01/#0/Zhizao_button_gkzz", "click CreateMode/Zhizao_main/Zhizao_button_02", "click CreateMode/Zhizao_main/Zhizao_button_03" }));

        // the search page opens with random levels of others
        Assert.Matches("CreateMode/Sousuo_main/list_01/[0-9]+ SUI_ranking_ban_paiming_all", s[7]);
        // found by its name: its id, name and creator
        Assert.Equal(pub.Name, Steps.Text(s[9], found + pub.Id + "/font_04"));
        Assert.Equal(pub.Creator, Steps.Text(s[9], found + pub.Id + "/font_02"));
        // collected, then played to the end
        Assert.Contains(found + "ranking_ban_paiming_04/1/ranking_button2_shoucang SUI_ranking_button2_shoucang [c1=1]", s[10]);
        Assert.Contains("WinPop SUI_jiesuan_main", s[12]);
        // in the Collection tab and in the History tab
        Assert.Equal(pub.Name, Steps.Text(s[15], "CreateMode/Zhizao_main/list_02/" + row + "font_04"));
        Assert.Equal(pub.Name, Steps.Text(s[16], "CreateMode/Zhizao_main/list_03/" + row + "font_04"));
    }

    [Fact]
    public void SavedLevelKeepsItsIdWhenSavedAgainAndASavedLevelIsFoundByIdFromAnotherDevice()
    {
        string device = Steps.NewDevice();
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.NewRole("V" + Steps.Tag()),
            new[] { "click FirstScreen/create" }, Create.Tutorial(0),
            new[] { Create.Edit, "touch 73 110 360 533", Create.Save, Steps.Ok, Create.Return }));

        // the tutorial's save: the server's id in slot 1 and the level file under it; saved again after a change: the same id
        string id = Steps.Text(s[24], Create.Slot + "0/font_02");
        Assert.Matches("^1[0-9]{7}$", id);
        // The save writes exactly one <id>.lmd under the device's temp folder. A missing or
        // duplicated file fails here.
        Assert.Single(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "spy-" + device), id + ".lmd", SearchOption.AllDirectories));
        Assert.Contains("\"Save the level?\"", s[27]);
        // Saving again after the change must not issue a new id.
        Assert.Equal(id, Steps.Text(s[29], Create.Slot + "0/font_02"));

        // the next login lists slot 1 with that one id from the server, and finds another player's saved level by its id
        var pub = Steps.Published.Value;
        string found = "CreateMode/Sousuo_main/list_02/" + pub.Id + "/" + pub.Id + "/";
        List<string> r = GameServerFixture.Play(device, Steps.Commands(Steps.ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/create",
            "click CreateMode/list_01/#0/Zhizao_button_gkss", "type CreateMode/Sousuo_main/Sousuo_xiala_all/n0 By ID",
            "type CreateMode/Sousuo_main/Sousuo_ban_01/font_02 " + pub.Id, "click CreateMode/Sousuo_main/Sousuo_button_fdj" }));
        Assert.Equal(id, Steps.Text(r[4], Create.Slot + "0/font_02"));
        Assert.Equal(pub.Name, Steps.Text(r[8], found + "font_04"));
        Assert.Equal(pub.Creator, Steps.Text(r[8], found + "font_02"));
    }
}
