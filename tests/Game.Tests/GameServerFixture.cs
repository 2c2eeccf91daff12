using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game server stand-in, in this process, on the ports the game's ConnectConfig names.</summary>
public class GameServerFixture : IDisposable
{
    readonly SpyServer.Server server = SpyServer.ServerHost.Start(ConnectConfig.main_server_port, new Uri(ConnectConfig.main_server_url).Port);

    public void Dispose() { server.Stop(); }

    /// <summary>
    /// Runs the game under the player stand-in with these commands on a device of its own;
    /// returns the screens it printed: [0] after the start, [i] after the i-th command.
    /// </summary>
    public static List<string> Play(string device, IEnumerable<string> commands, string version = null)
    {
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

[CollectionDefinition("GameServer")]
public class GameServerCollection : ICollectionFixture<GameServerFixture> { }
