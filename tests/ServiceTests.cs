using System;
using System.Threading;
using System.Web.Services.Protocols;
using updater;
using Xunit;

public class ServiceTests : IDisposable
{
    /// <summary>
    /// Each line holds the operation, its arguments in the order sent, and then the return value;
    /// getlobbies answers "5", which the lobby proxy yields as the int 5.
    /// </summary>
    readonly StandIn service = StandIn.Service(
        "getgamepath\t12\tgames/game1",
        "getchecksumfiles\t12\t4.1\t9,1",
        "getlobbies\t3\t5",
        "checkversion\t4.1\t12\tcurrent");

    public ServiceTests()
    {
        updater.Properties.Settings.Default["MW4Loader_gameservice_mtfreewsdl"] = service.Url;
        updater.Properties.Settings.Default["solvitra_lobbyservice_mtlobbieswsdl"] = service.Url;
        wyUpdate.Properties.Settings.Default["logic_gameservice_mtfreewsdl"] = service.Url;
    }

    public void Dispose()
    {
        service.Dispose();
    }

    [Fact]
    public void GameServiceReturnsTheReplyOfTheStandIn()
    {
        using (gameServiceKeep client = new gameServiceKeep())
        {
            Assert.Equal("games/game1", client.getgamepath("12"));
        }
    }

    [Fact]
    public void AsyncCallRaisesCompletedWithTheSameResult()
    {
        using (gameServiceKeep client = new gameServiceKeep())
        using (ManualResetEvent done = new ManualResetEvent(false))
        {
            string result = null;
            client.getchecksumfilesCompleted += (sender, e) => { result = e.Result; done.Set(); };
            client.getchecksumfilesAsync("12", "4.1");
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.Equal("9,1", result);
        }
    }

    [Fact]
    public void LobbyServiceReturnsAnInt()
    {
        using (lobbyServiceKeep client = new lobbyServiceKeep())
        {
            Assert.Equal(5, client.getlobbies(3));
        }
    }

    [Fact]
    public void SelfUpdaterClientCallsThroughItsOwnSetting()
    {
        using (wyUpdate.gameservice.mtfreewsdl client = new wyUpdate.gameservice.mtfreewsdl())
        {
            Assert.Equal("current", client.checkversion("4.1", 12));
        }
    }

    [Fact]
    public void AnOperationWithoutAReplyThrowsSoapException()
    {
        using (gameServiceKeep client = new gameServiceKeep())
        {
            Assert.Throws<SoapException>(() => client.getgamepath("99"));
        }
    }
}
