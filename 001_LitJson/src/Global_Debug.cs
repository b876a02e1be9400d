/*
 * Loads a debug configuration from a key=value text file and uses it, together with a static
 * level, to decide which log messages reach the delegates in AppActions. InitFromFile resets its
 * four settings, reads exdbg.txt from the persistent data path, and reports success only when the
 * file's CheckValue matches the code passed in. In any other case, including a missing file or a
 * parse error, it rewrites the file with that code and whatever values it holds at that point.
 * MyDebug consults both CurDebugLevel and the loaded LogLevel, so calling InitFromFile first can
 * turn on logging that the static level alone would leave off. File logging keeps one open writer
 * per name and does nothing while mEnableFileLog is false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class ExDbgSetting
{
    public int LogLevel;
    public string serverUrl;
    public int FontH;
    public int BaseYOffset;

    /// <summary>
    /// Single shared instance; MyDebug.EnableLog reads LogLevel from it.
    /// </summary>
    public static ExDbgSetting Inst = new ExDbgSetting();

    public bool InitFromFile(string checkCode)
    {
        // Zeroing first means a failed or partial load leaves defaults, and those defaults are
        // what the rewrite below saves.
        LogLevel = 0;
        serverUrl = string.Empty;
        FontH = 0;
        BaseYOffset = 0;

        // With no path provider there is nowhere to read or write, so the method fails with every
        // setting at its default.
        if (AppActions.Fun_GetPersistentDataPath ==null)
        {
            return false;
        }


        string  strFilePath = AppActions.Fun_GetPersistentDataPath() + "/exdbg.txt";

        if (File.Exists(strFilePath))
        {
            try
            {
                bool bChk = false;
                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    string line = sr.ReadLine();
                    while (line != null)//数据为空时退出循环 
                    {
                        // Anything after '#' is dropped. For example, "LogLevel = 2 # verbose"
                        // becomes "LogLevel = 2", the name is "LogLevel" and the content is "2". A
                        // line like "=x" has its '=' at index 0 and is skipped.
                        line = line.Split('#')[0].Trim();
                        int eqPos = line.IndexOf('=');
                        if (line.Length > 0 && eqPos > 0)
                        {
                            string valName = line.Substring(0, eqPos).Trim();
                            string valContent = line.Substring(eqPos + 1).Trim();
                            if (valName == "CheckValue")
                            {
                                // A mismatch stops parsing at once, but settings read on earlier
                                // lines keep their values and are written back below. A file with
                                // no CheckValue line also leaves bChk false.
                                bChk = (valContent == checkCode);
                                if (!bChk)
                                {
                                    break;
                                }
                            }
                            else if (valName == "ServerName")
                            {
                                serverUrl = valContent;
                            }
                            else if (valName == "LogLevel")
                            {
                                // A non-numeric value throws FormatException. The catch below logs
                                // it, and the file is then rewritten with the values parsed so
                                // far.
                                LogLevel = int.Parse(valContent);
                            }
                            else if (valName == "FontH")
                            {
                                FontH = int.Parse(valContent);
                            }
                            else if (valName == "BaseYOffset")
                            {
                                BaseYOffset = int.Parse(valContent);
                            }
                            else
                            {
                                MyDebug.Log("unkown valName:" + valName);
                            }
                        }
                        line = sr.ReadLine();
                    }
                }

                if (bChk)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                MyDebug.Log(e.ToString());
            }

        }

        // Reached on any failure, so an existing file with a different CheckValue is overwritten
        // with the current code and values.
        try
        {
            using (StreamWriter sw = new StreamWriter(strFilePath))
            {
                sw.WriteLine("#debug config file");
                sw.WriteLine("CheckValue=" + checkCode);
                sw.WriteLine("ServerName=" + serverUrl);
                sw.WriteLine("LogLevel=" + LogLevel);
                sw.WriteLine("FontH=" + FontH);
                sw.WriteLine("BaseYOffset=" + BaseYOffset);
                sw.Close();
            }
        }
        catch (Exception e)
        {
            MyDebug.Log(e.ToString());
        }


        return false;
    }
}


public class MyDebug
{
    public static int CurDebugLevel = 10;

    /// <summary>
    /// CurDebugLevel starts at 10, so this is true until the level drops below 4. Once it does, a
    /// positive LogLevel from the config file still enables logging.
    /// </summary>
    public static bool EnableLog
    {
        get { return CurDebugLevel >= 4 || ExDbgSetting.Inst.LogLevel > 0; }
    }
    public static void Log(object o)
    {
        if (EnableLog)
        {
            AppActions.Fun_Log(o.ToString());
        }
    }

    public static void Log(string s)
    {
        if (EnableLog)
        {
            AppActions.Fun_Log(s);
        }
    }

    public static void LogError(string s)
    {
        if (CurDebugLevel >= 3)
        {
            AppActions.Fun_LogError(s);
        }
    }

    /// <summary>
    /// Failures are reported only while EnableLog is true, and LogError adds its own check of
    /// CurDebugLevel &gt;= 3. A positive LogLevel with a static level below 3 therefore still hides
    /// assertion failures.
    /// </summary>
    public static void Assert(bool b, string msg = "Assert error!")
    {
        if (EnableLog)
        {
            if (!b)
            {
                LogError(msg);
            }
        }
    }

    /// <summary>
    /// One writer per log name, created on first use and kept open; FlushLogFiles walks this map.
    /// </summary>
    static Dictionary<string, StreamWriter> mFileLogs = new Dictionary<string, StreamWriter>();
    static bool mEnableFileLog = false;

    public static void LogFile(String fileName, byte[] msg, int startIdx, int length)
    {
        LogFile(fileName, Encoding.UTF8.GetString(msg, startIdx, length));
    }

    public static void LogFile(String fileName, byte[] msg)
    {
        LogFile(fileName, Encoding.UTF8.GetString(msg, 0, msg.Length));
    }

    public static void LogFile(String fileName, String msg)
    {
        if (!mEnableFileLog)
            return;

        StreamWriter w = null;
        if (!mFileLogs.TryGetValue(fileName, out w))
        {
            // "Log" is a relative path, so it resolves against the process's current directory.
            Directory.CreateDirectory("Log");
            w = new StreamWriter(Path.Combine("Log", fileName + ".log"));
            mFileLogs.Add(fileName, w);
        }

        w.WriteLine(msg);
        // Flushing after every line puts each message on disk even though the writer stays open.
        w.Flush();
    }

    public static void FlushLogFiles()
    {
        foreach (KeyValuePair<String, StreamWriter> pair in mFileLogs)
        {
            pair.Value.Flush();
        }
    }

    public static void DeleteLogFiles()
    {
        if (Directory.Exists("Log"))
        {
            // Recursive delete removes every log file. Writers in mFileLogs are left in the map.
            Directory.Delete("Log", true);
        }
    }
}
