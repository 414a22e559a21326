using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Linq;
using System.Net.Sockets;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("LobbyTestsFirst", "tests")]

/// <summary>
/// Under Mono, the first web service proxy switches the process to System.Web's configuration,
/// after which appSettings, where ClientBridge finds the lobby server, read empty: the lobby tests
/// run before the others.
/// </summary>
public class LobbyTestsFirst : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(collection => collection.DisplayName.Contains(nameof(LobbyTests)) ? 0 : 1);
    }
}

/// <summary>
/// A stand-in process from stubs/ that a test starts and kills; ReadLine waits for a line of its
/// standard output.
/// </summary>
sealed class StandIn : IDisposable
{
    public static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

    readonly Process process;

    public string Url { get; private set; }

    StandIn(string fileName, string arguments)
    {
        ProcessStartInfo start = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
        process = Process.Start(start);
        Assert.StartsWith("listening on", ReadLine());
    }

    /// <summary>
    /// The service stand-in on a free port, answering from a replies file of these lines.
    /// </summary>
    public static StandIn Service(params string[] replies)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, replies);
        int port = FreePort();
        string program = Path.Combine(Stubs, "ServiceStandIn", "bin", "Debug", "net48", "ServiceStandIn.exe");
        return new StandIn("mono", "\"" + program + "\" " + port + " \"" + file + "\"") { Url = "http://127.0.0.1:" + port + "/service" };
    }

    public static StandIn Lobby(int port, params string[] names)
    {
        return new StandIn(Path.Combine(Stubs, "bin", "lobbyserver"), port + " " + string.Join(" ", names));
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public string ReadLine()
    {
        var line = process.StandardOutput.ReadLineAsync();
        Assert.True(line.Wait(TimeSpan.FromSeconds(10)), "no output from " + process.StartInfo.FileName);
        return line.Result;
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
        process.Dispose();
    }

    static string FindStubs(string folder)
    {
        while (!Directory.Exists(Path.Combine(folder, "stubs")))
        {
            folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
        }
        return Path.Combine(folder, "stubs");
    }
}
