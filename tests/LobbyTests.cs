using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using updater;
using Xunit;

public class LobbyTests : IDisposable
{
    readonly StandIn server = StandIn.Lobby(7791, "alice", "bob");
    ClientBridge alice, bob;

    public LobbyTests()
    {
        // If Connect fails, no test instance exists for xUnit to dispose, so the constructor kills
        // the server and disposes whichever clients were made; otherwise the server would keep
        // port 7791 for the next test.
        try
        {
            Connect();
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    void Connect()
    {
        // The player table is static: clear what an earlier test's clients left in it.
        ClientBridge.playerTable.Clear();
        alice = new ClientBridge();
        Assert.Equal("join 0 alice", server.ReadLine());
        bob = new ClientBridge();
        Assert.Equal("join 1 bob", server.ReadLine());
        // Polls up to 100 times, 50 ms apart (about 5 s), stepping both clients until alice lists
        // two players; a timeout doesn't fail here and is left to the tests' asserts.
        for (int i = 0; i < 100 && alice.MMK_ReturnPlayers().Count < 2; i++)
        {
            Thread.Sleep(50);
            alice.MMK_Loop();
            bob.MMK_Loop();
        }
    }

    public void Dispose()
    {
        alice?.Dispose();
        bob?.Dispose();
        server.Dispose();
    }

    [Fact]
    public void ConnectedClientsListBothPlayersAndPassAPrivateMessage()
    {
        Hashtable players = bob.MMK_ReturnPlayers();
        Assert.Equal("alice", players[0]);
        Assert.Equal("bob", players[1]);
        // The recipient is the string "1", bob's player id from the join order.
        alice.MMK_SentPMessage("ready at the drop zone", "1");
        Assert.Equal("message alice -> bob: ready at the drop zone", server.ReadLine());
        bob.MMK_Loop();
        Assert.Equal(new[] { "alice", "ready at the drop zone" }, ClientBridge.messagearray);
    }

    [Fact]
    public void AfterEndGameTheServerDropsThePlayer()
    {
        alice.MMK_EndGame();
        alice.MMK_Loop();
        Assert.Equal("leave 0 alice", server.ReadLine());
        bob.MMK_Loop();
        Assert.Equal(new object[] { 1 }, bob.MMK_ReturnPlayers().Keys.Cast<object>());
    }

    /// <summary>
    /// Sends the window key presses through the X server, as a user's keyboard would.
    /// </summary>
    static void Type(Form window, string command, string keys)
    {
        // Pumps pending messages so the shown window exists on the X server before xdotool is
        // pointed at its handle.
        Application.DoEvents();
        using (Process xdotool = Process.Start("xdotool", command + " --window " + window.Handle + " \"" + keys + "\""))
        {
            xdotool.WaitForExit();
        }
        // Pumps for about 200 ms after xdotool exits, so the key events it sent reach the form's
        // handlers before the caller asserts.
        for (int i = 0; i < 10; i++)
        {
            Thread.Sleep(20);
            Application.DoEvents();
        }
    }

    [Fact]
    public void EnterInThePrivateMessageWindowSendsAndEchoes()
    {
        using (PrivateMessage window = new PrivateMessage { getNetLobby = alice, getPlayerId = 1, getMemberName = "alice" })
        {
            window.Show();
            TextBox[] boxes = window.Controls[0].Controls.OfType<TextBox>().ToArray();
            TextBox history = boxes.Single(box => box.Multiline), input = boxes.Single(box => !box.Multiline);
            input.Focus();
            Type(window, "type", "hello bob");
            Type(window, "key", "Return");
            Assert.Equal("message alice -> bob: hello bob", server.ReadLine());
            bob.MMK_Loop();
            Assert.Equal(new[] { "alice", "hello bob" }, ClientBridge.messagearray);
            Assert.Matches(@"^\[\d\d:\d\d:\d\d:(AM|PM)\] <alice>hello bob\r?\n$", history.Text);

            window.addNetLobbyText("copy that", false, true, "bob");
            Assert.EndsWith("] <bob>copy that" + Environment.NewLine, history.Text);
            string before = history.Text;
            // Return on the now-empty input still sends an empty message, as the server line
            // shows, but adds nothing to the history.
            Type(window, "key", "Return");
            Assert.Equal("message alice -> bob: ", server.ReadLine());
            Assert.Equal(before, history.Text);
        }
    }
}
