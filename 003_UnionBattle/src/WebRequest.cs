/*
 * Request type that posts to the server script "index.php" through WebRequestBase, plus a helper
 * that joins array elements with commas.
 */
using System;
using LitJson;
using UnityEngine;


public class WebRequest : WebRequestBase
{
    public WebRequest(string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr) :
        base("index.php", optionName, methodName, requestCallback, paramArr)
    { }

    /// <summary>
    /// 获得数组的字符串
    /// </summary>
    /// <param name="paramArr">数组</param>
    /// <returns>字符串</returns>
    public static string getArrayString<T>(T[] paramArr)
    {
        // An empty array yields an empty string. For example, {1, 2, 3} yields "1,2,3", with no
        // comma after the last element.
        string paramStr = string.Empty;
        for (int idx = 0; idx < paramArr.Length; idx++)
        {
            paramStr += paramArr[idx];

            if (idx < paramArr.Length - 1)
            {
                paramStr += ",";
            }
        }
        paramStr += string.Empty;
        return paramStr;
    }
}
