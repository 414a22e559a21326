using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Force.Crc32;
using updater;
using Xunit;

public class UpdateCheckTests : IDisposable
{
    // CRC-32 of "hello", as the service lists it.
    const string HelloChecksum = "3610a686";

    readonly string games = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    StandIn service;

    public UpdateCheckTests()
    {
        Directory.CreateDirectory(Path.Combine(games, "game1", "data"));
        File.WriteAllText(Path.Combine(games, "game1", "data", "a.txt"), "hello");
        File.WriteAllText(Path.Combine(games, "game1", "b.txt"), "hello");
    }

    public void Dispose()
    {
        service?.Dispose();
        Directory.Delete(games, true);
    }

    /// <summary>
    /// The setting is written before the check starts, and Task.Run keeps the test thread free to
    /// answer a prompt that would otherwise block RunCheck.
    /// </summary>
    Task<bool> Check(params string[] replies)
    {
        service = StandIn.Service(replies);
        updater.Properties.Settings.Default["MW4Loader_gameservice_mtfreewsdl"] = service.Url;
        return Task.Run(() => RunCheck());
    }

    bool RunCheck()
    {
        return new MyWorkerClass2(new WorkInfo2(12, "4.1", games, "game1"), new BackgroundWorker()).autoUpdateCheck();
    }

    /// <summary>
    /// Waits for the check's one prompt and clicks the button as a user would.
    /// </summary>
    static async Task<bool> Answer(Task<bool> check, string button)
    {
        Form prompt = null;
        for (int i = 0; i < 100 && prompt == null; i++)
        {
            await Task.Delay(100);
            // The first open form with a handle is taken as the prompt, and polling stops after
            // 100 tries, about 10 s.
            prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.IsHandleCreated);
        }
        Assert.NotNull(prompt);
        // Invoke runs the click on the prompt's own thread, since WinForms controls must be
        // touched from the thread that created them.
        prompt.Invoke(new Action(() => prompt.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick()));
        Assert.Same(check, await Task.WhenAny(check, Task.Delay(TimeSpan.FromSeconds(10))));
        return check.Result;
    }

    [Fact]
    public async Task EveryEntryMatchingChecksOut()
    {
        Assert.True(await Check("getchecksumfiles\t12\t4.1\t2,1",
            "getchecksumfile\t12\t1\tdata/a.txt," + HelloChecksum,
            "getchecksumfile\t12\t2\tb.txt," + HelloChecksum));
    }

    [Fact]
    public async Task AReadOnlyRunningProgramIsOnlyRead()
    {
        // Root may open a read-only file for writing, but no one may write to a running program.
        string program = Path.Combine(games, "game1", "game");
        // The checksum is computed from the copied bytes, so the entry matches and the outcome
        // turns on how the check opens a running read-only file.
        File.Copy("/bin/sleep", program);
        File.SetAttributes(program, FileAttributes.ReadOnly);
        using (Process running = Process.Start(new ProcessStartInfo(program, "30") { UseShellExecute = false }))
        {
            try
            {
                Assert.True(await Check("getchecksumfiles\t12\t4.1\t1,1",
                    "getchecksumfile\t12\t1\tgame," + Crc32Algorithm.Compute(File.ReadAllBytes(program)).ToString("x8")));
            }
            finally
            {
                running.Kill();
                running.WaitForExit();
            }
        }
    }

    [Fact]
    public async Task AnUnreachableServiceOrAnEmptyRangeFails()
    {
        // FreePort's listener is already stopped, so nothing answers on that port.
        updater.Properties.Settings.Default["MW4Loader_gameservice_mtfreewsdl"] = "http://127.0.0.1:" + StandIn.FreePort() + "/service";
        Assert.False(RunCheck());
        Assert.False(await Check("getchecksumfiles\t12\t4.1\t1,2"));
    }

    [Theory]
    [InlineData("data/a.txt,00000000", "No")]
    [InlineData("data/gone.txt," + HelloChecksum, "Cancel")]
    public async Task AMismatchedOrMissingFileBeforeAMatchFails(string firstEntry, string answer)
    {
        Task<bool> check = Check("getchecksumfiles\t12\t4.1\t2,1",
            "getchecksumfile\t12\t1\t" + firstEntry,
            "getchecksumfile\t12\t2\tb.txt," + HelloChecksum);
        Assert.False(await Answer(check, answer));
    }
}
