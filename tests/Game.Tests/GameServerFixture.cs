using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(MaxParallelThreads = 6)]

/// <summary>
/// The game server stand-in, in this process, on the ports the game's ConnectConfig names, with the notice list of notices.json: started once, shared by
/// every test (each player runs on a device of its own, so test classes run side by side). It reports ads on, so the
/// game shows its video page; videos still answer "not shown" except under the AdsShownPlayer program.
/// </summary>
public static class GameServerFixture
{
    /// <summary>
    /// The first test to play starts the one server, and later calls reuse it.
    /// </summary>
    static readonly Lazy<SpyServer.Server> server = new Lazy<SpyServer.Server>(() =>
    {
        // each running test holds a pool thread while its player plays: enough more for the server's HTTP requests
        ThreadPool.SetMinThreads(Environment.ProcessorCount + 16, Environment.ProcessorCount + 16);
        // The socket port comes from ConnectConfig and the HTTP port from main_server_url. Ads = 1
        // makes the game show its video page.
        return SpyServer.ServerHost.Start(ConnectConfig.main_server_port, new Uri(ConnectConfig.main_server_url).Port,
            new SpyServer.Settings { Notices = Path.Combine(SpyServer.Settings.Root(), "tests/Game.Tests/notices.json"), Ads = 1 });
    });

    /// <summary>
    /// Tests that call the game's code directly use this to have the server up without playing.
    /// </summary>
    public static void Start() { _ = server.Value; }

    /// <summary>
    /// Runs the game under the player stand-in with these commands on a device of its own;
    /// returns the screens it printed: [0] after the start, [i] after the i-th command. program: the player program in the test bin.
    /// </summary>
    public static List<string> Play(string device, IEnumerable<string> commands, string version = null, string program = "Player.dll")
    {
        Start();
        // The data folder is keyed by device. A later Play on the same device finds its character
        // and saved state again.
        string data = Path.Combine(Path.GetTempPath(), "spy-" + device);
        Directory.CreateDirectory(data);
        string file = Path.Combine(data, "commands.txt");
        File.WriteAllLines(file, commands);
        ProcessStartInfo psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        // The player runs as its own dotnet process from the test bin, so its static state never
        // mixes with this process's.
        psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program));
        psi.ArgumentList.Add(file);
        psi.Environment["SPY_DATA"] = data;
        psi.Environment["SPY_DEVICE_ID"] = device;
        if (version != null) psi.Environment["SPY_VERSION"] = version;
        using Process p = Process.Start(psi);
        // The output is read to the end before waiting, so a full pipe cannot stall the player.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        // The player prints "> " before each command. The leading newline lets one at the very
        // start split like the others, and lets patterns that begin with "\n" match a screen's
        // first line.
        return new List<string>(("\n" + output).Split("\n> "));
    }
}

/// <summary>Command lists the tests share: the start to the title, a new character, level mode.</summary>
public static class Steps
{
    /// <summary>
    /// Two taps lead past the opening story to the title.
    /// </summary>
    public static readonly string[] ToTitle = { "click StoryShowS1/NullButton", "click StoryShowS1/NullButton" };

    /// <summary>From the start on a device that has a character: tourist login, then Story (level mode).</summary>
    public static readonly string[] Returning = Commands(ToTitle, new[] { "click FirstScreen/buttonList/tourist", "click FirstScreen/story" });

    /// <summary>OK on a prompt.</summary>
    public const string Ok = "click TipsPop/tongyong_ban_tanchu_1/email_button_12";

    /// <summary>From the start: a tourist login on a new device and a character of this name.</summary>
    public static string[] NewRole(string name)
    {
        // Five commands: the two of ToTitle, the tourist login, the name and register.
        return Commands(ToTitle, new[] { "click FirstScreen/buttonList/tourist", "type Register/denglu_ban_01/font_04 " + name, "click Register/denglu_button_03" });
    }

    /// <summary>From the start: a new character, then Story on the title (level mode).</summary>
    public static string[] ToLevelMode(string name)
    {
        // Six commands, so a test's own commands start at screen [7].
        return Commands(NewRole(name), new[] { "click FirstScreen/story" });
    }

    public static string[] Commands(params string[][] parts)
    {
        List<string> all = new List<string>();
        foreach (string[] p in parts) all.AddRange(p);
        return all.ToArray();
    }

    /// <summary>
    /// Eight hex digits of a new GUID, so each call gives a fresh data folder and a new account.
    /// </summary>
    public static string NewDevice() { return "test-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

    /// <summary>A random tag that keeps names and texts of one test apart from the others' on the shared server.</summary>
    public static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 6); }

    /// <summary>The text shown at this path (it must be on the screen).</summary>
    public static string Text(string screen, string path)
    {
        // The path must start a line and be followed by a space, a type and the quoted text. A
        // longer path that only begins with it does not match, and the text cannot hold a double
        // quote.
        Match m = Regex.Match(screen, "(?m)^" + Regex.Escape(path) + " \\S+ \"([^\"]*)\"");
        Assert.True(m.Success, path + " is not on the screen");
        return m.Groups[1].Value;
    }

    /// <summary>The first number in the text shown at this path.</summary>
    public static int Number(string screen, string path) { return int.Parse(Regex.Match(Text(screen, path), "[0-9]+").Value); }

    /// <summary>
    /// In create mode on a device that has not edited yet: opens this slot, where the editor tutorial starts, and walks
    /// it (it places a floor and saves the level there), ending with Return (14 commands).
    /// </summary>
    public static string[] EditorTutorial(int slot)
    {
        string four = "click TeachFourPanel/graph_touch";
        return new[] { "click CreateMode/Zhizao_main/liat_01/" + slot + "/Button", four, four, four, four, "touch 73 110 253 427", four,
            "click TeachFourPanel/prop_touch", four, four, four, four, "click UIWorld/UpUI/Return" };
    }

    /// <summary>After EditorTutorial: the create mode tutorial's five steps; they end with the level's upload panel open.</summary>
    public static readonly string[] CreateTutorial = { "click TeachFivePanel/graph_touch", "click TeachFivePanel/graph_touch",
        "click TeachFivePanel/graph_touch", "click TeachFivePanel/graph_touch", "click TeachFivePanel/graph_touch" };

    /// <summary>
    /// A level published by another player, made once for the tests that need one: a new device walks the editor
    /// tutorial (slot 1), builds a path of floors to the target in slot 2, saves it, passes it with 3 discs from the
    /// upload panel, publishes it and names it.
    /// </summary>
    public static readonly Lazy<(string Id, string Name, string Creator)> Published = new Lazy<(string, string, string)>(() =>
    {
        // The tag keeps the level's name and its creator's apart from those of other players on
        // the server.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
        string upload = "EditorUpload/ranking_ban_paiming_all/ranking_ban_paiming_01/";
                // Slot index 1 (liat_01/1) takes the built level. The key moves win it with 3
                // discs, before it is published and named.
                List<string> screens = GameServerFixture.Play(NewDevice(), Commands(NewRole("Pub" + tag), new[] {
            "click FirstScreen/create" }, EditorTutorial(0), CreateTutorial, new[] { "click EditorUpload/bg",
            "click CreateMode/Zhizao_main/liat_01/1/Button", "touch 73 110 360 533", "touch 159 110 360 747", "touch 200 110 360 853",
            "click UIWorld/UpUI/Save", Ok, "click UIWorld/UpUI/Return",
            "click CreateMode/Zhizao_main/liat_01/1/Button", "click " + upload + "ranking_button2_shangchuan", Ok,
            "key S S A D D A W W W W W", "click WinPop/jiesuan_main_1/jiesuan_button_01", Ok,
            "type " + upload + "font_04 Lvl" + tag, Ok, "click EditorUpload/bg" }));
        // The last screen is create mode, with the slot showing the level's name and id.
        string last = screens[screens.Count - 1];
        // The published prompt can come on any screen, so all of them are searched.
        Assert.Contains("\"Level published!\"", string.Join("", screens));
        Assert.Contains("CreateMode/Zhizao_main/liat_01/1/font_01 GTextField \"Lvl" + tag + "\"", last);
        return (Regex.Match(last, "liat_01/1/font_02 GTextField \"([0-9]+)\"").Groups[1].Value, "Lvl" + tag, "Pub" + tag);
    });
}

/// <summary>Tests that run the game's code in this process share its static state: they run one after another.</summary>
[CollectionDefinition("InProcess")]
public class InProcessCollection { }
