/*
 * Saves and restores the two game-data objects held by GameDataMng, and moves the per-server cache
 * to and from the server. serialize copies a fixed set of shared fields from GameInfo into
 * BossGameInfo. It writes BossGameInfo encrypted to a cache named per server part, and GameInfo
 * plainly to a language-suffixed .bytes file. deserialize copies the same fields back from the
 * cache, so cached values override the loaded GameInfo. uploadGameInfoBuff and saveGameInfoBuff
 * convert the cache between its on-disk form (encrypted raw bytes) and its transfer form
 * (encrypted zlib-compressed bytes).
 */
using UnityEngine;
using System;
using System.IO;
using LitJson;

public class SerializeGameData {

    private const string kGameInfo = "GameInfo";

    public SerializeGameData ()
    {
    }

    /// <summary>
    /// Appends the language suffix so each language has its own GameInfo file name.
    /// </summary>
    private static string getGameInfoName() {
        return kGameInfo + GameConfig.LangSubfix;
    }

	public static void serialize() {
        try {
            // These assignments must come before serialization so the cache holds GameInfo's
            // current values; deserialize copies the same field list back, so both lists must
            // change together.
            GameDataMng.BossGameInfo.BagReward = GameDataMng.GameInfo.BagReward;
            GameDataMng.BossGameInfo.BossAssignRankReward = GameDataMng.GameInfo.BossAssignRankReward;
            GameDataMng.BossGameInfo.BossDayRankReward = GameDataMng.GameInfo.BossDayRankReward;
            GameDataMng.BossGameInfo.BossIntergralReward = GameDataMng.GameInfo.BossIntergralReward;
            GameDataMng.BossGameInfo.BossRankReward = GameDataMng.GameInfo.BossRankReward;
            GameDataMng.BossGameInfo.BossSeasonData = GameDataMng.GameInfo.BossSeasonData;
            GameDataMng.BossGameInfo.Version = GameDataMng.GameInfo.Version;
            GameDataMng.BossGameInfo.ZhanYiTower = GameDataMng.GameInfo.ZhanYiTower;
            GameDataMng.BossGameInfo.Item = GameDataMng.GameInfo.Item;
            GameDataMng.BossGameInfo.LeiTaiTower = GameDataMng.GameInfo.LeiTaiTower;
            GameDataMng.BossGameInfo.PVPWinReward = GameDataMng.GameInfo.PVPWinReward;
            GameDataMng.BossGameInfo.DownloadUrls = GameDataMng.GameInfo.DownloadUrls;

            MemoryStream ms = new MemoryStream ();
            BossGameInfoSerializer gameDataMngSerializer = new BossGameInfoSerializer ();
            gameDataMngSerializer.Serialize (ms, GameDataMng.BossGameInfo);

            // Only this cache is encrypted, and its name includes the server part, so each part
            // keeps a separate cache.
            GameSaveLoadMng.saveBytesToFile (GameEncrypt.encrypt (ms.ToArray ()), getGameDataCacheName ());

            MyDebug.Log ("BossGameInfo Saved");

            MemoryStream msInfo = new MemoryStream ();
            MyGameInfoSerializer gameInfoSerializer = new MyGameInfoSerializer ();
            gameInfoSerializer.Serialize (msInfo, GameDataMng.GameInfo);

            // GameInfo is written unencrypted, the form deserialize expects when it reads it back.
            GameSaveLoadMng.saveBytesToFile (msInfo.ToArray (), getGameInfoName () + ".bytes");

            MyDebug.Log ("GameInfo Saved");
        } catch (Exception e) {
            MyDebug.Log ("Save GameData Error : " + e.Message);
        }
	}

    /// <summary>
    /// BossGameInfo is loaded first because the GameInfo branch copies fields from it; a missing
    /// cache yields an empty BossGameInfo.
    /// </summary>
    public static void deserialize() {
        try {
            var gameInfoCacheName = getGameDataCacheName();
            byte[] encode_data = GameSaveLoadMng.loadBytesFromFile(gameInfoCacheName);

            if (encode_data == null)
            {                
                GameDataMng.BossGameInfo = new BossGameInfo();
            }
            else
            {
                var decode_data = GameEncrypt.decrypt(encode_data);
                var input = new MemoryStream(decode_data);
                var serializer = new BossGameInfoSerializer();
                GameDataMng.BossGameInfo = serializer.Deserialize(input, null, typeof(BossGameInfo)) as BossGameInfo;
            }

            var gameInfoName = getGameInfoName();
            // GameInfo is read through LPK_Manager rather than GameSaveLoadMng, so it may come
            // from a different source than the file serialize writes.
            var info_data = LPK_Manager.TryLoadCommFile(gameInfoName + ".bytes");
            if (info_data == null)
            {
                MyDebug.LogError("no GameInfo");
                GameDataMng.GameInfo = new GameInfo();
            }
            else
            {
                var input = new MemoryStream(info_data);
                var serializer = new MyGameInfoSerializer();
                GameDataMng.GameInfo = serializer.Deserialize(input, null, typeof(GameInfo)) as GameInfo;

                // Replaces the loaded values with the cached ones, Version included.
                GameDataMng.GameInfo.BagReward = GameDataMng.BossGameInfo.BagReward;
                GameDataMng.GameInfo.BossAssignRankReward = GameDataMng.BossGameInfo.BossAssignRankReward;
                GameDataMng.GameInfo.BossDayRankReward = GameDataMng.BossGameInfo.BossDayRankReward;
                GameDataMng.GameInfo.BossIntergralReward = GameDataMng.BossGameInfo.BossIntergralReward;
                GameDataMng.GameInfo.BossRankReward = GameDataMng.BossGameInfo.BossRankReward;
                GameDataMng.GameInfo.BossSeasonData = GameDataMng.BossGameInfo.BossSeasonData;
                GameDataMng.GameInfo.Version = GameDataMng.BossGameInfo.Version;
                GameDataMng.GameInfo.ZhanYiTower = GameDataMng.BossGameInfo.ZhanYiTower;
                GameDataMng.GameInfo.Item = GameDataMng.BossGameInfo.Item;
                GameDataMng.GameInfo.LeiTaiTower = GameDataMng.BossGameInfo.LeiTaiTower;
                GameDataMng.GameInfo.PVPWinReward = GameDataMng.BossGameInfo.PVPWinReward;
                GameDataMng.GameInfo.DownloadUrls = GameDataMng.BossGameInfo.DownloadUrls;
            }
        }
        catch (Exception e) {
            MyDebug.LogError("GameData File Not Exist.\n" + e.Message + "\n" + e.StackTrace);
            GameDataMng.GameInfo = new GameInfo();
        }
    }

    /// <summary>
    /// Reads and decrypts the cache, zlib-compresses it, then re-encrypts only the first outsize
    /// compressed bytes and uploads them as Base64 with the platform name.
    /// </summary>
    public static void uploadGameInfoBuff()
    {
        var data = GameSaveLoadMng.loadBytesFromFile(getGameDataCacheName());
        data = GameEncrypt.decrypt(data);

        byte[] buff = null;
        int outsize = 0;
        var fun1 = AppActions.Func_ZlibCompress;

        int result = fun1(out buff,out outsize,data, data.Length);
        // A non-zero zlib result stops here and nothing is uploaded.
        if (result != 0)
        {
            MyDebug.Log("zlib Error");
            return;
        }

        data = GameEncrypt.encrypt(buff, 0, outsize);
        string uploadStr = Convert.ToBase64String(data);

        WebRequestHelper.UploadGameInfo(uploadStr, getPlatformName(), (JsonData msg) =>
        {
            MyDebug.Log("########### upload game data buf ##### : " + uploadStr.Length );
        });
    }

    /// <summary>
    /// Inverse of uploadGameInfoBuff: decrypts the received bytes, decompresses them and stores
    /// them re-encrypted as the current part's cache, where deserialize will read them.
    /// </summary>
    public static void saveGameInfoBuff(byte[] crypt)
    {
        var data = GameEncrypt.decrypt(crypt);

        byte[] buff = null;
        int outsize = 0;
        var fun1 = AppActions.Func_ZlibUnCompress;

        int result = fun1(out buff, out outsize, data, data.Length);
        if (result != 0)
        {
            MyDebug.Log("zlib Error");
            return;
        }

        data = GameEncrypt.encrypt(buff,0,outsize);

        GameSaveLoadMng.saveBytesToFile(data, getGameDataCacheName());
    }

    /// <summary>
    /// For example, part 3 gives GameDataCache followed by "3"; save, load and upload all use this
    /// same name.
    /// </summary>
    public static string getGameDataCacheName()
    {
        var partId = ExtDataUp.curGameServer.part.ToString();
        var filename = GameSaveLoadMng.GameDataCache + partId ;
        return filename;
    }

    /// <summary>
    /// Only iPhone and Android players get their own names; the editor and every other runtime
    /// report PC.
    /// </summary>
    public static string getPlatformName()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "IOS";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return "Android";
        }
        else
        {
            return "PC";
        }
    }
}
