using System;
using System.IO;
using Xunit;

// Jobs 1 to 3: the start, the account and the main page.
public class StartTests
{
    [Fact]
    public void StartOpensTheHomePageOnPagesRoot()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
        var player = new Player();
        player.Start();
        try
        {
            for (int frame = 0; frame < 150 && PagesRoot.instance == null; frame++)
                player.Wait(1f / 30);
            Assert.NotNull(SNSCardApp.instance);
            Assert.IsType<HomePage>(PagesRoot.instance.CurPage);
            // HomePage's version check then puts the login page in its place.
            player.Wait(3);
            Assert.IsType<LoadingUIMeths>(PagesRoot.instance.CurPage);
        }
        finally
        {
            player.Stop();
        }
    }

    [Fact]
    public void HomePageShowsItsButtonsAndTexts()
    {
        string screen = GameRun.Play("wait 3", "show");
        Assert.Contains("LoadingUIMeths/UIBG/InputObj/start/ShouYe/botton [button]", screen);
        Assert.Contains("\"Account_Login\"", screen);
        Assert.Contains("\"Test Server\"", screen);
    }

    [Fact]
    public void RegisteringOpensTheMainPageWithThePlayersInfo()
    {
        string screen = GameRun.Play(GameRun.ToMainPage[0], GameRun.ToMainPage[1], GameRun.ToMainPage[2], GameRun.ToMainPage[3], GameRun.ToMainPage[4], "show");
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Tester\"", screen);
        Assert.Contains("PagesRoot/MainBtn/CommonBtnUI/ico_5 [button]", screen);
    }
}
