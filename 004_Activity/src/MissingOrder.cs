/*
 * Persists purchase orders between sessions. SaveMissingOrder writes each entry of
 * GameDataMng.UserInfo.MissingOrderList as one marker-delimited line. LoadMissingOrder reads the
 * file back, turns every non-empty line into an order through ParseData, and adds it through
 * AddToList, which skips orders the list already holds. Both methods use the lazily computed
 * FilePath. UserInfo.MissingOrderList must exist before either call.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;

public class MissingOrder
{
	private const string FileName = "Order.txt";

	private static string _orderFilePath;

	public static string UserIdFlag = "[UserID]";

	public static string ServerFlag = "[Server]";

	public static string OrderIdFlag = "[OrderID]";

	public static string EndFlag = "[End]";

	public static string ExtraFlag = "[Extra]";

	public string OrderId = string.Empty;

	public string Server;

	public int UserId;

	public int Gold;

	public string ExtraData;

	public static string FilePath
	{
		get
		{
			// The path is computed once and then reused.
			if (string.IsNullOrEmpty(_orderFilePath))
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					string text = Application.persistentDataPath;
					// On iOS the file goes in Library/Caches beside the Documents folder. If the
					// path has no /Documents segment, it goes directly under persistentDataPath.
					int num = text.LastIndexOf("/Documents");
					if (num > 0)
					{
						_orderFilePath = text.Substring(0, num) + "/Library/Caches/Order.txt";
						MyDebug.Log("OrderDataPath: " + _orderFilePath);
					}
					else
					{
						_orderFilePath = text + "/Order.txt";
						MyDebug.Log("OrderDataPath1: " + _orderFilePath);
					}
				}
				else
				{
					_orderFilePath = Application.persistentDataPath + "/Order.txt";
					MyDebug.Log("OrderDataPath2: " + _orderFilePath);
				}
			}
			return _orderFilePath;
		}
	}

	public MissingOrder(int userId, string server, string orderId)
	{
		OrderId = orderId;
		Server = server;
		UserId = userId;
	}

	public MissingOrder(int userId, string server, string orderId, string extraData)
		: this(userId, server, orderId)
	{
		ExtraData = extraData;
	}

	public override bool Equals(object obj)
	{
		MissingOrder missingOrder = (MissingOrder)obj;
		// Matches on OrderId, Server, UserId and Gold. List.Contains in AddToList relies on this
		// to detect duplicates.
		return missingOrder != null && missingOrder.OrderId == OrderId && missingOrder.Server == Server && missingOrder.UserId == UserId && missingOrder.Gold == Gold;
	}

	public void AddToList()
	{
		if (!GameDataMng.UserInfo.MissingOrderList.Contains(this))
		{
			GameDataMng.UserInfo.MissingOrderList.Add(this);
		}
	}

	public static MissingOrder ParseData(string data)
	{
		// Expects a line of the form [Extra]x[UserID]7[Server]s1[OrderID]o9[End], with each marker
		// present once and in this order. Each start index is the position just past its marker.
		// For that example the fields come out as "x", 7, "s1" and "o9". The UserID part goes
		// through int.Parse, so it must be numeric. Gold is not in the line, so parsed orders
		// carry Gold 0.
		int num = data.IndexOf(ExtraFlag) + ExtraFlag.Length;
		int num2 = data.IndexOf(UserIdFlag) + UserIdFlag.Length;
		int num3 = data.IndexOf(ServerFlag) + ServerFlag.Length;
		int num4 = data.IndexOf(OrderIdFlag) + OrderIdFlag.Length;
		int num5 = data.IndexOf(EndFlag);
		string text = data.Substring(num, num2 - num - UserIdFlag.Length);
		string s = data.Substring(num2, num3 - num2 - ServerFlag.Length);
		string text2 = data.Substring(num3, num4 - num3 - OrderIdFlag.Length);
		string orderId = data.Substring(num4, num5 - num4);
		return new MissingOrder(int.Parse(s), text2, orderId, text);
	}

	public static void LoadMissingOrder()
	{
		using FileStream stream = new FileStream(FilePath, FileMode.OpenOrCreate);
		// FileMode.OpenOrCreate creates an empty file on first run, so the loop then reads no
		// lines.
		StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
		string text;
		while ((text = streamReader.ReadLine()) != null)
		{
			MyDebug.LogError("line: " + text);
			if (!string.IsNullOrEmpty(text))
			{
				ParseData(text).AddToList();
			}
		}
	}

	public static void SaveMissingOrder()
	{
		using StreamWriter streamWriter = new StreamWriter(FilePath, append: false, Encoding.UTF8);
		// The writer has already truncated the file by this point, so an empty list leaves an
		// empty file.
		if (GameDataMng.UserInfo.MissingOrderList.Count == 0)
		{
			return;
		}
		foreach (MissingOrder missingOrder in GameDataMng.UserInfo.MissingOrderList)
		{
			// Writes fields in the order ParseData expects: extra, user ID, server, order ID, then
			// the end marker.
			streamWriter.WriteLine(ExtraFlag + missingOrder.ExtraData + UserIdFlag + missingOrder.UserId + ServerFlag + missingOrder.Server + OrderIdFlag + missingOrder.OrderId + EndFlag);
		}
	}
}
