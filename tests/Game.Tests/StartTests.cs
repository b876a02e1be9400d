using System;
using System.IO;
using Xunit;

// The start, in this process, as the Player runs it. The game's state is static, so the tests that run
// its code in this process share one collection and never run side by side.
[Collection("InProcess")]
public class StartInProcessTests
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
}

// Through the Player: the home page, the account and the main page.
public class StartTests
{
    [Fact]
    public void SplashHandsOverToTheThirdPartyLogoThenTheHomePageShowsItsButtonsAndTexts()
    {
        // Channel 0 shows the third-party logo (level 1) after the splash (level 0), each for its StayTime of a second.
        string screen = GameRun.PlayBuild(null, "show", "wait 1.5", "show", "wait 3.5", "show");
        Assert.Contains("\nSplashScreen [picture LOGO]\nThirdPartyLogo [picture LOGO2]\n", screen);
        screen = screen.Substring(screen.IndexOf("[picture LOGO2]"));
        Assert.DoesNotContain("SplashScreen", screen);
        Assert.Equal(1, screen.Split("[picture").Length - 1);
        Assert.Contains("LoadingUIMeths/UIBG/InputObj/start/ShouYe/botton [button]", screen);
        Assert.Contains("\"Account_Login\"", screen);
        Assert.Contains("\"Test Server\"", screen);
    }

    [Fact]
    public void RegisteringOpensTheMainPageWithThePlayersInfo()
    {
        string screen = GameRun.PlayFromMainPage("show");
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Tester\"", screen);
        Assert.Contains("topBg/DengJi \"10\"", screen);
        Assert.Contains("topBg/JinQian \"50000\"", screen);
        Assert.Contains("topBg/YuanBao \"300\"", screen);
        Assert.Contains("PagesRoot/MainBtn/CommonBtnUI/ico_5 [button]", screen);
    }

    [Fact]
    public void KoreanChannelShowsTheEulaOnFirstStartAndClosesItOnlyOnceTheBoxIsTicked()
    {
        const string Eula = "LoadingUIMeths/EulaPage/";
        string screen = GameRun.PlayBuild("GetTargetMarket=" + GameConfig.kAndroidKR, "wait 4", "show",
            "click Eula Panel/CardGroupItem/ListSelect", "click EulaPage/CommonBtnUI/button_H", "wait 1", "show",
            "click Eula Panel/CardGroupItem/ListSelect", "click EulaPage/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains(Eula + "Eula Panel/CardGroupItem/ListSelect [button] \"\" (state 2)", screen);
        // Unticked, the confirm button leaves the licence up; ticked, it closes it on the login page.
        Assert.Contains(Eula + "Eula Panel/CardGroupItem/ListSelect [button] \"\" (state 1)", screen);
        string last = screen.Substring(screen.LastIndexOf(Eula + "CommonBtnUI/button_H"));
        Assert.DoesNotContain("EulaPage", last.Substring(last.IndexOf('\n')));
        Assert.Contains("LoadingUIMeths/UIanniu/CommonBtnUI/button_H#2 [button] \"FACEBOOK_DENGRU\"", last);
    }

    static readonly string[] ToRegisterPanel = { "wait 3", "click naniu/CommonBtnUI/button_H", "wait 1", "click Login/CommonBtnUI/button_H#2", "wait 1" };

    static string Register(string name, string password, string again, string mail)
    {
        var commands = new System.Collections.Generic.List<string>(ToRegisterPanel);
        commands.Add("type RegisterPanel/Login/TextField/UITextField " + name);
        commands.Add("type RegisterPanel/Login/TextField#2/UITextField " + password);
        commands.Add("type RegisterPanel/Login/TextField#3/UITextField " + again);
        commands.Add("type RegisterPanel/Login/TextField#4/UITextField " + mail);
        commands.Add("click RegisterPanel/Login/CommonBtnUI/button_H");
        // A tip shows for a moment; the main page comes with the server's reply.
        commands.Add("wait 1");
        commands.Add("show");
        commands.Add("wait 2");
        commands.Add("show");
        return GameRun.Play(commands.ToArray());
    }

    [Fact]
    public void RegisterPanelRefusesAnEmptyNameThenRegistersAndOpensTheMainPage()
    {
        string screen = GameRun.Play(ToRegisterPanel[0], ToRegisterPanel[1], ToRegisterPanel[2], ToRegisterPanel[3], ToRegisterPanel[4],
            "click RegisterPanel/Login/CommonBtnUI/button_H", "wait 1", "show",
            "type RegisterPanel/Login/TextField/UITextField hero01", "type RegisterPanel/Login/TextField#2/UITextField pass01",
            "type RegisterPanel/Login/TextField#3/UITextField pass02", "type RegisterPanel/Login/TextField#4/UITextField a@b.cn",
            "click RegisterPanel/Login/CommonBtnUI/button_H", "wait 1", "show", "wait 2", "show");
        Assert.Contains("Tip/BiaoTi \"ERRORTIPS_SIGNIN_INFOERR\"", screen);
        // A repeated password that differs is refused too.
        Assert.Contains("Tip/BiaoTi \"PassWord_Diff\"", screen);
        Assert.DoesNotContain("cMainPlayerInfo", screen);

        screen = Register("hero01", "pass01", "pass01", "a@b.cn");
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Tester\"", screen);
    }

    [Fact]
    public void RegisterPanelRefusesAPasswordOfUnderThreeCharacters()
    {
        string screen = Register("hero01", "ab", "ab", "a@b.cn");
        Assert.Contains("Tip/BiaoTi \"ERRORTIPS_WRONG_PASSWORD\"", screen);
        Assert.DoesNotContain("cMainPlayerInfo", screen);
    }

    [Fact]
    public void MainMenuButtonsOpenTheirPages()
    {
        var commands = new System.Collections.Generic.List<string>();
        foreach (int button in new[] { 1, 2, 3, 4, 5, 0 })
            commands.AddRange(new[] { "click MainBtn/CommonBtnUI/ico_" + button, "wait 2", "show" });
        commands.AddRange(new[] { "click ico_bangdan", "wait 2", "show", "--", "click RankTabBtn#5/CommonBtnUI/Tab", "wait 2", "show" });
        string screen = GameRun.PlayFromMainPage(commands.ToArray());
        int at = 0;
        foreach (string page in new[] { "ZhenRongPage", "cMapMainUI", "GeRenZhanPage", "MeiRiRenWuPage", "BazaarPage", "cMainPageList" })
        {
            at = screen.IndexOf("PagesRoot/" + page + "/", at);
            Assert.True(at >= 0, page + " did not open:\n" + screen);
        }
        // The ranking icon opens RankBase on its level tab (RankingList.level), whose rows hold the player; the
        // toast tab (RankingList.toast) lists its own reply's rows, without the player.
        string level = screen.Substring(at, screen.IndexOf("unknown command: --") - at), toast = screen.Substring(screen.IndexOf("unknown command: --"));
        Assert.Contains("RankBase/list/Mover/RankBaseListItem#3/ListSource/liebiao_small/Name \"Tester\"", level);
        Assert.Contains("RankBase/list/Mover/RankBaseListItem/ListSource/liebiao_small/temp2 \"Rank_Exp_Item [#5DFE38]66%\"", level);
        Assert.Contains("RankBase/list/Mover/RankBaseListItem#2/ListSource/liebiao_small/temp2 \"Rank_BeToasted_Item [#5DFE38]5\"", toast);
        Assert.DoesNotContain("RankBaseListItem#3", toast);
    }
}
