/*
 * Each test runs the game for a new device through GameServerFixture.Play with a list of commands
 * (clicks, typing, keys) and gets back the screens printed as text. Asserts then look for scene
 * names, element paths and shown strings in the screen at a given index. Several tests call Play
 * twice with the same device, so the second session starts with what the first one left on the
 * server.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>Start, intro story, tourist login, character creation, title screen, played through the player stand-in.</summary>
public class StartTests
{
    [Fact]
    public void StartLoadsTablesAndServerStatusThenTypesTheStory()
    {
        // With no commands, the first screen is the one reached by start-up alone.
        string start = GameServerFixture.Play(Steps.NewDevice(), new string[0])[0];

        Assert.Contains("-- scene StoryShow", start);
        Assert.Contains("StoryShowS1/font_01 GTextField \"In 2XXX", start);
    }

    [Fact]
    public void AnotherVersionThanTheServersShowsTheUpdatePrompt()
    {
        // The third argument sets the client version to "0.9.0", different from the server's,
        // which must show the update announcement instead of the story.
        string start = GameServerFixture.Play(Steps.NewDevice(), new string[0], "0.9.0")[0];

        Assert.Contains("-- scene Announcement", start);
        Assert.Contains("A new version is out. Please update.", start);
    }

    [Fact]
    public void FirstTapCompletesTheStoryAndTheSecondGoesToTheTitle()
    {
        // Steps.ToTitle yields at least three screens: the story still typing, the story
        // completed, and the title.
        List<string> screens = GameServerFixture.Play(Steps.NewDevice(), Steps.ToTitle);

        Assert.DoesNotContain("take the Z Core back!", screens[0]);
        Assert.Contains("-- scene StoryShow", screens[1]);
        Assert.Contains("take the Z Core back!", screens[1]);
        Assert.Contains("-- scene MainScene", screens[2]);
        Assert.Contains("FirstScreen/buttonList/tourist", screens[2]);
    }

    [Fact]
    public void CharacterNamesAreCheckedBeforeTheRoleIsCreated()
    {
        // as long as the game lets through (20 bytes)
        string name = "Carol" + Steps.Tag() + "Longname1";
        // Three names are tried in turn: an empty one, which gives "Please enter a name." on
        // screen 5, an overlong one, which gives "Name is too long." on screen 7, and the valid
        // one, after which Register is gone on screen 9.
        List<string> screens = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.ToTitle, new[] {
            "click FirstScreen/buttonList/tourist",
            "type Register/denglu_ban_01/font_04 ", "click Register/denglu_button_03",
            "type Register/denglu_ban_01/font_04 AVeryLongAgentNameThatIsTooLong", "click Register/denglu_button_03",
            "type Register/denglu_ban_01/font_04 " + name, "click Register/denglu_button_03", "click FirstScreen/story" }));

        Assert.Contains("Register SUI_denglu_main", screens[3]);
        Assert.Contains("\"Please enter a name.\"", screens[5]);
        Assert.Contains("\"Name is too long.\"", screens[7]);
        Assert.DoesNotContain("Register SUI_denglu_main", screens[9]);
        Assert.Contains("FirstScreen SUI_FirstScreen [c1=0 c2=0]", screens[9]);
        // Steps.Text reads the shown text of that element, and it must equal the whole accepted
        // name.
        Assert.Equal(name, Steps.Text(screens[10], "LevelMode/player_main/player_ban_002/font_01"));
    }

    [Fact]
    public void TouristLoginWithARoleGoesStraightInWithTheServersRoleData()
    {
        string device = Steps.NewDevice();
        // The first session creates the role "Dave" on this device. The second, on the same
        // device, must skip Register and show the server's name.
        GameServerFixture.Play(device, Steps.NewRole("Dave"));

        List<string> screens = GameServerFixture.Play(device, Steps.Commands(Steps.ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/story" }));

        Assert.DoesNotContain("Register SUI_denglu_main", screens[3]);
        Assert.Contains("-- scene UIScene", screens[4]);
        Assert.Contains("LevelMode/player_main/player_ban_002/font_01 GTextField \"Dave\"", screens[4]);
    }

    [Fact]
    public void TitleEscAsksToQuitAndCreateOpensCreateMode()
    {
        // Escape on the title opens the quit prompt, email_button_06 closes it, and create opens
        // the editor.
        List<string> screens = GameServerFixture.Play(Steps.NewDevice(), Steps.Commands(Steps.NewRole("Erin"), new[] {
            "key Escape", "click TipsPop/tongyong_ban_tanchu_1/email_button_06", "click FirstScreen/create" }));

        Assert.Contains("\"Quit the game?\"", screens[6]);
        Assert.DoesNotContain("Quit the game?", screens[7]);
        Assert.Contains("-- scene UIScene", screens[8]);
        Assert.Contains("CreateMode SUI_Editor_main", screens[8]);
    }

    [Fact]
    public void TheFirstLevelTutorialStepsThroughToItsEndAndDoesNotComeBack()
    {
        string device = Steps.NewDevice(), teach = "TeachThreePanel/Jiaoxue_dhk_main/teach/font_01 GTextField ";
        // Six hex characters of a GUID keep the role name apart from those of other runs.
        List<string> s = GameServerFixture.Play(device, Steps.Commands(Steps.NewRole("Tu" + Guid.NewGuid().ToString("N").Substring(0, 6)), new[] {
            "click TeachSix/teach", "click FirstScreen/story", "click TeachOnePanel/shou", "click TeachThreePanel/graph_touch",
            "key D D D D D D D", "click TeachThreePanel/graph_touch", "click WinPop/jiesuan_main_1/jiesuan_button_01" }));
        // A new session on the same device, opened after the tutorial ended, must show no Teach
        // panel on the title or in the level screen.
        List<string> back = GameServerFixture.Play(device, Steps.Commands(Steps.ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/story" }));

        Assert.Contains("TeachSix/teach/font_01 GTextField \"Tap Story to start your first mission.\"", s[5]);
        Assert.DoesNotContain("\nTeachSix", s[6]);
        Assert.Contains("TeachOnePanel/font_01 GTextField \"Tap the first level.\"", s[7]);
        Assert.Contains("-- scene PlayScene", s[8]);
        Assert.Contains(teach + "\"Swipe to move. Reach the target to clear the level.\"", s[8]);
        Assert.DoesNotContain(teach, s[9]);
        Assert.Contains(teach + "\"Level cleared! Well done, agent.\"", s[10]);
        Assert.DoesNotContain("\nTeachThreePanel", s[11]);
        Assert.DoesNotContain("\nTeach", s[12]);
        Assert.DoesNotContain("\nTeach", back[3]);
        Assert.Contains("-- scene UIScene", back[4]);
        Assert.DoesNotContain("\nTeach", back[4]);
    }
}
