/*
 * Tests that saves written to disk come back intact and are not stored as plain text, using user
 * settings, login history and the cached game tables. Each test points the static
 * AppActions.Fun_GetPersistentDataPath hook at a new temporary folder, writes, then reads back.
 * Both classes are in the "InProcess" xUnit collection, so they do not run in parallel with each
 * other while they swap that shared hook.
 */
using System.IO;
using Xunit;


// The encrypted saves read back what they wrote.
[Collection("InProcess")]
public class SavedDataTests
{
    [Fact]
    public void UserSettingReadsBackItsEncryptedFile()
    {
        // A fresh empty temporary folder per test means no earlier save can satisfy the read-back.
        string dir = Directory.CreateTempSubdirectory().FullName;
        AppActions.Fun_GetPersistentDataPath = () => dir;
        UserSetting.setUserID("saver");
        UserSetting.getCurUserSetting().setAttr("music", "off \"quiet\"");

        // The user ID is switched away and back before reading, and the value, embedded quotes
        // included, must come back exactly.
        UserSetting.setUserID("other");
        UserSetting.setUserID("saver");
        Assert.Equal("off \"quiet\"", UserSetting.getCurUserSetting().getAttr("music"));
        // The save for a user lives at UserSaveData/UserSetting/<userID>_0 under the data path,
        // and the attribute name must not appear in it as plain text.
        Assert.DoesNotContain("music", File.ReadAllText(dir + "/UserSaveData/UserSetting/saver_0"));
    }

    [Fact]
    public void LoginHistoryReadsBackItsEncryptedFileAndResetsABrokenOne()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        AppActions.Fun_GetPersistentDataPath = () => dir;
        LoginHistory history = LoginHistory.Instance();
        history.Init();
        history.SetInfo("10001", "tester", "test123", true);

        // Calling Init a second time reloads the history, which must return all three values set
        // above.
        history.Init();
        Assert.Equal("tester", history.GetInfo().Username);
        Assert.Equal("test123", history.GetInfo().Password);
        Assert.True(history.GetInfo().IsQuickRegister);
        // Only the "LoginHistory_" prefix of the file name is fixed here, so the file is found by
        // pattern and the first match is taken.
        string file = Directory.GetFiles(dir + "/UserSaveData", "LoginHistory_*")[0];
        Assert.DoesNotContain("tester", File.ReadAllText(file));

        // Replacing the save with text that is not a valid save must make the next Init fall back
        // to an empty username rather than fail.
        File.WriteAllText(file, "not a save");
        history.Init();
        Assert.Equal(string.Empty, history.GetInfo().Username);
    }
}

// The game tables that the server sends come back unchanged through the cache that SerializeGameData keeps.
[Collection("InProcess")]
public class GameTablesCacheTests
{
    [Fact]
    public void TablesFromTheServerComeBackThroughSerializeAndDeserialize()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        AppActions.Fun_GetPersistentDataPath = () => dir;
        // Both log hooks print to the console, so the game's messages appear in the test output.
        AppActions.Fun_Log = AppActions.Fun_LogError = System.Console.WriteLine;
        // The tables are the "data" member of entry "0" in the logIn.json fixture copied next to
        // the test binary.
        LitJson.JsonData tables = JsonMapper.ToObject(File.ReadAllText(System.AppContext.BaseDirectory + "data/logIn.json"))["0"]["data"];
        GameDataMng.GameInfo = new GameInfo();
        GameDataMng.BossGameInfo = new BossGameInfo();
        JsonMapper.etSetObjectValue(GameDataMng.GameInfo, "", tables);
        GameInfo sent = GameDataMng.GameInfo;

        SerializeGameData.serialize();
        // Both globals are cleared, so deserialize has to build new objects from the cache;
        // NotSame below confirms it did.
        GameDataMng.GameInfo = null;
        GameDataMng.BossGameInfo = null;
        SerializeGameData.deserialize();

        GameInfo read = GameDataMng.GameInfo;
        Assert.NotSame(sent, read);
        Assert.NotEmpty(read.CardAllInfo);
        // Comparing the JSON text checks contents without relying on the table types defining
        // equality.
        Assert.Equal(JsonMapper.ToJson(sent.CardAllInfo), JsonMapper.ToJson(read.CardAllInfo));
        Assert.Equal(JsonMapper.ToJson(sent.Equip), JsonMapper.ToJson(read.Equip));
        Assert.Equal(JsonMapper.ToJson(sent.UserLevelExpMax), JsonMapper.ToJson(read.UserLevelExpMax));
        // The boss tables travel in the encrypted cache of BossGameInfo.
        Assert.Equal(JsonMapper.ToJson(sent.Item), JsonMapper.ToJson(read.Item));
        Assert.Equal(JsonMapper.ToJson(sent.BossSeasonData), JsonMapper.ToJson(read.BossSeasonData));
        Assert.Equal(sent.EnergyReply, read.EnergyReply);
    }
}
