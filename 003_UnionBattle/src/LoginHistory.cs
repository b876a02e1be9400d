/*
 * Keeps one login record per game server part as encrypted JSON in a file named after that part.
 * The singleton's constructor first moves a legacy shared file into per-server copies. Init then
 * loads the current server's record. On a failed load or decrypt, it writes an empty record
 * instead. SetInfo overwrites the record and saves it at once.
 */
using System.IO;
using UnityEngine;
using System.Security.Cryptography;
using LitJson;

public class OneLoginInfo
{
    public string ID;
    public string Username;
    public string Password;
    public bool IsQuickRegister;
};

public class LoginHistory
{
    /// <summary>
    /// Stays null until Init runs, so SetInfo and Clear depend on Init having been called.
    /// </summary>
    OneLoginInfo info = null;

    string oldFileName = "LoginHistory.txt";
    string fileName = "LoginHistory_";
    private LoginHistory()
    {
        removeOldFile();
    }
    static LoginHistory instance = new LoginHistory();

    string getCurFileName()
    {
        // Reads the current server at call time, so changing server before Init or save selects a
        // different file.
        return fileName + ExtDataUp.curGameServer.part;
    }

    void save()
    {
        string strInfo = LitJson.JsonMapper.ToJson((object)info);
        GameSaveLoadMng.saveStringToFile(GameEncrypt.encrypt(strInfo), getCurFileName());
    }

    public static LoginHistory Instance()
    {
        return instance;
    }

    public void Init()
    {
        string str = GameSaveLoadMng.loadStringFromFile(getCurFileName());
        try
        {
            info = JsonMapper.ToObject<OneLoginInfo>(GameEncrypt.decrypt(str));
        }
        catch
        {
            info = new OneLoginInfo { };
            // Saves the empty record, replacing the unreadable file.
            Clear();
        }
    }

    void removeOldFile()
    {
        var fullPath = GameSaveLoadMng.getSavePath(oldFileName);
        if (File.Exists(fullPath))
        {
            // move to new file
            foreach (var server in ExtDataUp.GameServerList)
            {
                var srvFullPath = GameSaveLoadMng.getSavePath(fileName + server.part);
                // Existing per-server files are kept; the legacy file only fills servers without
                // one and is then deleted.
                if (!File.Exists(srvFullPath)) File.Copy(fullPath, srvFullPath);
            }
            File.Delete(fullPath);
        }
    }

    public OneLoginInfo GetInfo()
    {
        return info;
    }

    public void SetInfo(string ID, string username, string password, bool isQuickRegister)
    {
        info.ID = ID;
        info.Username = username;
        info.Password = password;
        info.IsQuickRegister = isQuickRegister;
        save();
    }

    public void Clear()
    {
        SetInfo(string.Empty, string.Empty, string.Empty, false);
    }
};
