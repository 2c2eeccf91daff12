using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(MaxParallelThreads = 6)]

/// <summary>
/// The game server stand-in, in this process, on the ports the game's ConnectConfig names: started once, shared by
/// every test (each player runs on a device of its own, so test classes run side by side).
/// </summary>
public static class GameServerFixture
{
    static readonly Lazy<SpyServer.Server> server = new Lazy<SpyServer.Server>(() =>
        SpyServer.ServerHost.Start(ConnectConfig.main_server_port, new Uri(ConnectConfig.main_server_url).Port));

    public static void Start() { _ = server.Value; }

    /// <summary>
    /// Runs the game under the player stand-in with these commands on a device of its own;
    /// returns the screens it printed: [0] after the start, [i] after the i-th command.
    /// </summary>
    public static List<string> Play(string device, IEnumerable<string> commands, string version = null)
    {
        Start();
        string data = Path.Combine(Path.GetTempPath(), "spy-" + device);
        Directory.CreateDirectory(data);
        string file = Path.Combine(data, "commands.txt");
        File.WriteAllLines(file, commands);
        ProcessStartInfo psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
        psi.ArgumentList.Add(file);
        psi.Environment["SPY_DATA"] = data;
        psi.Environment["SPY_DEVICE_ID"] = device;
        if (version != null) psi.Environment["SPY_VERSION"] = version;
        using Process p = Process.Start(psi);
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return new List<string>(("\n" + output).Split("\n> "));
    }
}

/// <summary>Command lists the tests share: the start to the title, a new character, level mode.</summary>
public static class Steps
{
    public static readonly string[] ToTitle = { "click StoryShowS1/NullButton", "click StoryShowS1/NullButton" };

    /// <summary>From the start: a tourist login on a new device and a character of this name.</summary>
    public static string[] NewRole(string name)
    {
        return Commands(ToTitle, new[] { "click FirstScreen/buttonList/tourist", "type Register/denglu_ban_01/font_04 " + name, "click Register/denglu_button_03" });
    }

    /// <summary>From the start: a new character, then Story on the title (level mode).</summary>
    public static string[] ToLevelMode(string name)
    {
        return Commands(NewRole(name), new[] { "click FirstScreen/story" });
    }

    public static string[] Commands(params string[][] parts)
    {
        List<string> all = new List<string>();
        foreach (string[] p in parts) all.AddRange(p);
        return all.ToArray();
    }

    public static string NewDevice() { return "test-" + Guid.NewGuid().ToString("N").Substring(0, 8); }
}

/// <summary>Tests that run the game's code in this process share its static state: they run one after another.</summary>
[CollectionDefinition("InProcess")]
public class InProcessCollection { }
