using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Job 29: the encrypted saves read back what they wrote.
public class SavedDataTests
{
    [Fact]
    public void UserSettingReadsBackItsEncryptedFile()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        AppActions.Fun_GetPersistentDataPath = () => dir;
        UserSetting.setUserID("saver");
        UserSetting.getCurUserSetting().setAttr("music", "off \"quiet\"");

        UserSetting.setUserID("other");
        UserSetting.setUserID("saver");
        Assert.Equal("off \"quiet\"", UserSetting.getCurUserSetting().getAttr("music"));
        Assert.DoesNotContain("music", File.ReadAllText(dir + "/UserSaveData/UserSetting/saver_0"));
    }
}
