/*
 * Static delegate slots through which this library reaches host-side services such as logging,
 * save and upload steps, data paths, message boxes, timing and zlib compression, plus a few shared
 * strings. Each delegate field starts null until the host assigns it, so callers depend on that
 * setup having run first.
 */
using System;
using LitJson;
using ProtoBuf;
using System.Runtime.CompilerServices;

public class AppActions
{
    public static Action<object> Fun_Log;
    public static Action<object> Fun_LogError;
    public static Action Fun_serializeGameData;
    public static Action Fun_deserializeGameData;
    public static Action Fun_uploadGameInfoBuff;
    public static Action<string> Fun_saveGameInfoBuff;
    public static Func<string> Fun_GetDataPath;
    public static Func<string> Fun_GetPersistentDataPath;
    public static Action<string> Fun_MsgBox;
    public static string TimeOutString;
    /// <summary>
    /// Starts as an empty string rather than null, unlike TimeOutString, which has no initializer.
    /// </summary>
    public static string NET_MESSAGE_ERR = string.Empty;
    public static Func<int> Func_GetBlockWebResultCnt;
    public static Func<float> Func_GetRealtimeSinceStartup;
    public static Action<JsonData> Func_onMsgBox;
    public static Action<JsonData> Func_onChatNotice;
    public static Action<JsonData> Func_onMaintian;
    public static Action<JsonData> Func_onRequestErrOprtion;
    public static Action Func_ResetGuide;
    public static Action<string> Func_UpdateGameData;
    public static ZlibCompress Func_ZlibCompress;
    public static ZlibUncompress Func_ZlibUnCompress;
    /// <summary>
    /// Both zlib signatures take an input buffer with its length and return the result buffer and
    /// its size through out parameters, alongside an int return value.
    /// </summary>
    public delegate int ZlibCompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize);
    public delegate int ZlibUncompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize);

}
