/*
 * Checks for and downloads updates to the extension data package on a background thread, while the
 * page's per-frame Update drives the UI from the same static state. Start decides where the
 * package lives and may begin an Android copy of the bundled package; Update waits for that copy
 * and for asset bundle downloads, starts the worker thread once, then every frame answers its
 * network check, mirrors du_State into dialogs and a progress bar, and calls success at state 200.
 * The worker reads a notice, the server list and dataver.txt, then tries a delta .dpk and falls
 * back to a full .lpk. After a merge or copy it confirms the new version through
 * LPK_Manager.CheckExtData. The two threads communicate only through statics such as du_State,
 * dtttCheckNet/dtttCheckNetRet, downloadHasChecked and du_CurDLInfo.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;

public class ExtDataUp : PageBase
{
	/// <summary>
	/// Progress record for a resumable download, kept on disk so an interrupted transfer can
	/// continue from DownSize.
	/// </summary>
	public class _DL_Info
	{
		public string FileName;

		public string localFileName;

		public long FileTotalSize;

		public long DownSize;

		public long BytesperSec;

		/// <summary>
		/// Returns an empty record (null names, zero sizes) when the file is missing. Otherwise it
		/// reads the four lines in the order SavetoFile writes them. A size line that fails to
		/// parse becomes 0, and a read error is logged and leaves whatever was read so far.
		/// </summary>
		public static _DL_Info CreateFromFile(string dliPath)
		{
			_DL_Info dL_Info = new _DL_Info();
			if (!File.Exists(dliPath))
			{
				return dL_Info;
			}
			try
			{
				using (StreamReader streamReader = new StreamReader(dliPath))
				{
					dL_Info.FileName = streamReader.ReadLine();
					dL_Info.localFileName = streamReader.ReadLine();
					long.TryParse(streamReader.ReadLine(), out dL_Info.FileTotalSize);
					long.TryParse(streamReader.ReadLine(), out dL_Info.DownSize);
					if (DBG_LogV)
					{
						UnityEngine.Debug.Log("GET DLInfo:" + dL_Info.FileName + dL_Info.localFileName + ":" + dL_Info.FileTotalSize + ":" + dL_Info.DownSize);
					}
				}
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.LogWarning(ex.ToString());
			}
			return dL_Info;
		}

		/// <summary>
		/// Overwrites the file with name, local path, total size and downloaded size, one per line;
		/// returns false only if writing throws.
		/// </summary>
		public bool SavetoFile(string dliPath)
		{
			try
			{
				using (StreamWriter streamWriter = new StreamWriter(dliPath))
				{
					streamWriter.WriteLine(FileName);
					streamWriter.WriteLine(localFileName);
					streamWriter.WriteLine(FileTotalSize);
					streamWriter.WriteLine(DownSize);
					streamWriter.Close();
				}
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.LogWarning(ex.ToString());
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Target for the JSON reply of the getRevisionUrl request; result is handed to myStartGame as
	/// the loading page's update info.
	/// </summary>
	public class UpdateText
	{
		public string result = "";
	}

	/// <summary>
	/// One usable line of the server list file, filled by DoSeverListUpdate.
	/// </summary>
	public struct GameServerInfo
	{
		public string Name;

		public string baseUrl;

		public int part;

		public int type;
	}

	/// <summary>
	/// Returns the remote file's content length, or 0 when the request fails.
	/// </summary>
	public delegate long _CheckURLCanDownload(string url, string srvfileName);

	public delegate bool _DownloadFileToLocalFile(string url, string srvfileName, string localPath, string dlInfoPath);

	/// <summary>
	/// Verbose logging is enabled only in debug builds.
	/// </summary>
	private static readonly bool DBG_LogV = UnityEngine.Debug.isDebugBuild;

	private const int kHttpTimeOut_Short = 8000;

	/// <summary>
	/// du_State codes written by the worker and read by the UI thread. 300 is retried automatically
	/// by the worker loop, while codes above 300 keep the worker sleeping until the retry button in
	/// updateState sets du_State back to 1.
	/// </summary>
	private const int duState_Idle = 0;

	private const int duState_CheckingUpdating = 1;

	private const int duState_DownloadConfirm = 50;

	private const int duState_CDNConfirm = 51;

	private const int duState_DownloadingDlta = 100;

	private const int duState_DownloadingFull = 101;

	private const int duState_UpdatedSucess = 200;

	private const int duState_WaitServerSelect = 250;

	private const int duState_ErrorUpdate = 300;

	private const int duState_ErrorUpdate_NoNet = 301;

	private const int duState_ErrorUpdate_DownloadError = 302;

	private const int duState_ErrorUpdate_MergeError = 303;

	private const int duState_ErrorUpdate_CopyError = 304;

	private const int duState_ErrorUpdate_OtherException = 305;

	private const int duState_ErrorUpdate_TooManyError = 310;

	/// <summary>
	/// Set on the main thread once the user accepts (or no confirmation is needed); the worker
	/// sleeps before any package download until it is true. Being static, one confirmation lasts
	/// for the whole process.
	/// </summary>
	private static bool downloadHasChecked = false;

	/// <summary>
	/// Text of the last caught worker exception, appended to the message shown for state 305.
	/// </summary>
	private static string exception = "";

	private static int du_State = 0;

	/// <summary>
	/// Attempts in the current round; more than 3 gives state 310, and it is reset to 0 while the
	/// worker waits in an error state.
	/// </summary>
	private static int du_errCnt = 0;

	public static _DL_Info du_CurDLInfo = null;

	/// <summary>
	/// Handshake flag: the worker sets it to 1 and spins until checkNetwork on the main thread
	/// clears it after writing dtttCheckNetRet (1 offline, 0 online).
	/// </summary>
	private static int dtttCheckNet = 0;

	private static int dtttCheckNetRet = 0;

	private const string SL_LocalSavName = "sl.sav";

	private SpriteText infoText;

	private int curDataVer;

	/// <summary>
	/// Last du_State the UI has reacted to; updateState acts only when the two differ.
	/// </summary>
	private int curState;

	/// <summary>
	/// True while the bundled package is being copied by the Java side; Update does nothing else
	/// until IsPackageCopied reports true.
	/// </summary>
	private static bool needCopyPackage = false;

	private static bool needCopyFont = false;

	/// <summary>
	/// Filled once per process; a non-empty list makes DoSeverListUpdate return at once on later
	/// attempts.
	/// </summary>
	public static ExtDataUp.GameServerInfo[] GameServerList;

	/// <summary>
	/// Server chosen from the saved name in sl.sav, or the first list entry; success applies its
	/// baseUrl to ServerURL.
	/// </summary>
	public static ExtDataUp.GameServerInfo curGameServer;

	public static ExtDataUp.GameServerInfo nowSelectedServer;

	/// <summary>
	/// Non-empty notice text that stops the update and is shown with a quit button.
	/// </summary>
	private static string CurNoticeStr;

	private Thread myThread;

	private DownloadPanel downloadPanel;

	/// <summary>
	/// Guards StartExtDataUpdate so the worker thread is created only once per page.
	/// </summary>
	private bool extDataUpdateStarted;

	private GameObject noticeStrObj;

	/// <summary>
	/// Size shown in the download confirmation; set by the worker before it switches to state 100
	/// or 101.
	/// </summary>
	private static long dataSize = 0L;

	/// <summary>
	/// Requests the file with an 8-second timeout and returns its ContentLength. Any exception
	/// gives 0. The request is parked in lHttpWebRequest so checkNetwork can abort it from the main
	/// thread.
	/// </summary>
	public static _CheckURLCanDownload CheckURLCanDownload = delegate(string url, string srvfileName)
	{
		long result = 0L;
		try
		{
			lHttpWebRequest = System.Net.WebRequest.CreateDefault(new Uri(url + srvfileName));
			lHttpWebRequest.Timeout = 8000;
			result = lHttpWebRequest.GetResponse().ContentLength;
			lHttpWebRequest.Abort();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning("CheckURLCanDownload: " + url + srvfileName + "\nException:" + ex.ToString());
			result = 0L;
		}
		lHttpWebRequest = null;
		return result;
	};

	/// <summary>
	/// Request currently in flight on the worker; aborting it from checkNetwork makes the worker's
	/// blocking call throw, which ends that download as a failure.
	/// </summary>
	private static System.Net.WebRequest lHttpWebRequest = null;

	/// <summary>
	/// Resumable download when dlInfoPath is given, plain overwrite download when it is null;
	/// returns true only when the saved size matches the announced content length.
	/// </summary>
	public static _DownloadFileToLocalFile DownloadFileToLocalFile = delegate(string url, string srvfileName, string localPath, string dlInfoPath)
	{
		bool flag = false;
		if (DBG_LogV)
		{
			UnityEngine.Debug.Log("Download file " + srvfileName + " From " + url);
		}
		flag = ((dlInfoPath != null) ? downloadWithInfo(url, srvfileName, localPath, dlInfoPath) : downloadDirectly(url, srvfileName, localPath));
		if (DBG_LogV)
		{
			if (flag)
			{
				UnityEngine.Debug.Log("download succeed");
			}
			else
			{
				UnityEngine.Debug.Log("download failed");
			}
		}
		return flag;
	};

	public override bool BG_Black
	{
		get
		{
			return false;
		}
	}

	public override string BG_Name
	{
		get
		{
			return "ShouYe/shouyeBg";
		}
	}

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	public override int BG_Botton_Y
	{
		get
		{
			return MAIN_BOTTON;
		}
	}

	/// <summary>
	/// A resume is tried only when the saved record has DownSize &gt; 0, the same server name and
	/// local path, and the local file exists. The file must seek to DownSize, and the server must
	/// report exactly the remaining length. Example: total 10,000,000 with 4,000,000 saved needs a
	/// reply of 6,000,000 bytes, otherwise it restarts from zero. du_CurDLInfo points at the live
	/// record so updateProgressBar can read it.
	/// </summary>
	private static bool downloadWithInfo(string url, string srvfileName, string localPath, string dlInfoPath)
	{
		Stream stream = null;
		FileStream fileStream = null;
		byte[] array = new byte[8192];
		int num;
		long num2 = 0L;
		long num3 = 0L;
		_DL_Info dL_Info = _DL_Info.CreateFromFile(dlInfoPath);
		bool result = false;
		try
		{
			du_CurDLInfo = dL_Info;
			if (dL_Info.DownSize > 0 && srvfileName.Equals(dL_Info.FileName) && localPath.Equals(dL_Info.localFileName) && File.Exists(dL_Info.localFileName))
			{
				fileStream = new FileStream(localPath, FileMode.Open);
				// A file shorter than the saved count cannot be continued, so the resume is
				// dropped.
				if (dL_Info.DownSize != fileStream.Seek(dL_Info.DownSize, SeekOrigin.Begin))
				{
					dL_Info.DownSize = 0L;
					fileStream.Close();
				}
				if (dL_Info.DownSize > 0)
				{
					lHttpWebRequest = System.Net.WebRequest.Create(new Uri(url + srvfileName));
					lHttpWebRequest.Timeout = 8000;
					// The resume offset is passed per scheme: a byte range for HTTP, a content
					// offset for FTP, and a seek on the stream for local files.
					if (lHttpWebRequest is HttpWebRequest)
					{
						((HttpWebRequest)lHttpWebRequest).AddRange((int)dL_Info.DownSize);
					}
					else if (lHttpWebRequest is FtpWebRequest)
					{
						((FtpWebRequest)lHttpWebRequest).ContentOffset = dL_Info.DownSize;
					}
					stream = lHttpWebRequest.GetResponse().GetResponseStream();
					if (lHttpWebRequest is FileWebRequest)
					{
						stream.Seek(dL_Info.DownSize, SeekOrigin.Begin);
					}
					if (lHttpWebRequest.GetResponse().ContentLength != dL_Info.FileTotalSize - dL_Info.DownSize)
					{
						dL_Info.DownSize = 0L;
						lHttpWebRequest.Abort();
						fileStream.Close();
					}
				}
			}
			// Fresh start: truncates or creates the local file and takes the total size from the
			// full response.
			if (dL_Info.DownSize <= 0 || stream == null || lHttpWebRequest == null)
			{
				dL_Info.FileName = srvfileName;
				dL_Info.localFileName = localPath;
				dL_Info.DownSize = 0L;
				fileStream = new FileStream(localPath, FileMode.Create);
				lHttpWebRequest = System.Net.WebRequest.Create(new Uri(url + srvfileName));
				lHttpWebRequest.Timeout = 8000;
				stream = lHttpWebRequest.GetResponse().GetResponseStream();
				dL_Info.FileTotalSize = lHttpWebRequest.GetResponse().ContentLength;
			}
			num2 = dL_Info.FileTotalSize;
			long num4 = dL_Info.DownSize;
			DateTime now = DateTime.Now;
			// Copies in chunks of at most 8192 bytes. About once per second the record is saved
			// and the file flushed, so a later call can resume near that point.
			do
			{
				num = stream.Read(array, 0, array.Length);
				fileStream.Write(array, 0, num);
				dL_Info.DownSize = num4 + num;
				DateTime now2 = DateTime.Now;
				double totalSeconds = (now2 - now).TotalSeconds;
				if (totalSeconds >= 1.0 && num > 0)
				{
					dL_Info.SavetoFile(dlInfoPath);
					fileStream.Flush();
					now = now2;
				}
				num4 += num;
			}
			while (num > 0);
			stream.Close();
			lHttpWebRequest.Abort();
			lHttpWebRequest = null;
			num3 = fileStream.Position;
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning(ex.ToString());
			result = false;
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
			}
			lHttpWebRequest = null;
		}
		// Result checks: no announced size, nothing written, or a written length differing from
		// the announced size all give false. The info file is kept in those cases so a later call
		// can resume.
		if (num2 == 0)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("ContentSize is zero");
			}
			result = false;
		}
		else if (num3 == 0)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("file position is zero");
			}
			result = false;
		}
		else if (num3 != num2)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("Download file size Error:" + num3 + " Want:" + num2);
			}
			result = false;
		}
		else
		{
			// On success the info file is removed so the next download starts clean, and the
			// record is marked complete.
			if (File.Exists(dlInfoPath))
			{
				File.Delete(dlInfoPath);
			}
			dL_Info.DownSize = dL_Info.FileTotalSize;
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("ContentSize: " + num2);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Non-resumable variant: always truncates the local file and clears du_CurDLInfo, so no
	/// progress bar is shown, then applies the same size checks as downloadWithInfo.
	/// </summary>
	private static bool downloadDirectly(string url, string srvfileName, string localPath)
	{
		Stream stream = null;
		FileStream fileStream = null;
		byte[] array = new byte[8192];
		int num;
		long num2 = 0L;
		long num3 = 0L;
		bool result = false;
		try
		{
			du_CurDLInfo = null;
			fileStream = new FileStream(localPath, FileMode.Create);
			lHttpWebRequest = System.Net.WebRequest.Create(new Uri(url + srvfileName));
			lHttpWebRequest.Timeout = 8000;
			stream = lHttpWebRequest.GetResponse().GetResponseStream();
			num2 = lHttpWebRequest.GetResponse().ContentLength;
			UnityEngine.Debug.LogWarning("start downloading " + url + srvfileName);
			do
			{
				num = stream.Read(array, 0, array.Length);
				fileStream.Write(array, 0, num);
			}
			while (num > 0);
			stream.Close();
			lHttpWebRequest.Abort();
			lHttpWebRequest = null;
			num3 = fileStream.Position;
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning("downloadDirectly:" + ex.ToString());
			result = false;
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
			}
			lHttpWebRequest = null;
		}
		if (num2 == 0)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("ContentSize is zero");
			}
			result = false;
		}
		else if (num3 == 0)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("file position is zero");
			}
			result = false;
		}
		else if (num3 != num2)
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("Download file size Error:" + num3 + " Want:" + num2);
			}
			result = false;
		}
		else
		{
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("ContentSize: " + num2);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Remembers the server name in sl.sav, where DoSeverListUpdate looks for it on the next run.
	/// </summary>
	public static void SetGameServerSelected(string serverName)
	{
		try
		{
			using (StreamWriter streamWriter = new StreamWriter(LPK_Manager.ExtDataLocalPath + "sl.sav"))
			{
				streamWriter.WriteLine(serverName);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning(ex.ToString());
		}
	}

	/// <summary>
	/// Only for the FH third party: downloads Notice.txt and returns true when it has text, which
	/// makes the worker stop in state 51. Any download or read failure returns false and the update
	/// continues.
	/// </summary>
	private static bool CheckCDNInfo(string url)
	{
		if (GameConfig.ThirdParty == ThirdPartyType.FH)
		{
			string srvfileName = "Notice.txt";
			string text = LPK_Manager.ExtDataLocalPath + "notice.tmp";
			if (DownloadFileToLocalFile(url, srvfileName, text, null))
			{
				try
				{
					using (StreamReader streamReader = new StreamReader(text, Encoding.UTF8))
					{
						string text2 = streamReader.ReadToEnd();
						if (!string.IsNullOrEmpty(text2))
						{
							CurNoticeStr = text2;
							return true;
						}
						return false;
					}
				}
				catch (Exception ex)
				{
					UnityEngine.Debug.LogWarning(ex.ToString());
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Downloads and parses the server list, then selects the current server. The file name carries
	/// the channel for the listed third parties.
	/// </summary>
	private static bool DoSeverListUpdate(string srvURL)
	{
		if (GameServerList != null && GameServerList.Length > 0)
		{
			return true;
		}
		string srvfileName = "gamesrv.txt";
		if (GameConfig.ThirdParty == ThirdPartyType.NetDragon || GameConfig.ThirdParty == ThirdPartyType.DownJoy || GameConfig.ThirdParty == ThirdPartyType.ChangWan || GameConfig.ThirdParty == ThirdPartyType.UC)
		{
			srvfileName = "gamesrv_" + GameConfig.ThirdParty + ".txt";
		}
		string extDataLocalPath = LPK_Manager.ExtDataLocalPath;
		string text = extDataLocalPath + "sl.tmp";
		string path = extDataLocalPath + "sl.sav";
		if (!DownloadFileToLocalFile(srvURL, srvfileName, text, null))
		{
			return false;
		}
		List<GameServerInfo> list = new List<GameServerInfo>();
		try
		{
			using (StreamReader streamReader = new StreamReader(text, Encoding.UTF8))
			{
				string text3 = streamReader.ReadLine();
				while (text3 != null)
				{
					// Text after '#' is a comment. Each line needs at least four ';' fields:
					// name;baseUrl;part;type. For example "S1;base/;2;0" gives Name S1, part 2,
					// type 0. Lines with an empty name or URL are skipped.
					text3 = text3.Split('#')[0].Trim();
					if (text3.Length > 0)
					{
						string[] array = text3.Split(';');
						MyDebug.Log(text3);
						if (array.Length > 3)
						{
							GameServerInfo gameServerInfo = new GameServerInfo();
							gameServerInfo.Name = array[0];
							gameServerInfo.baseUrl = array[1];
							int.TryParse(array[2], out gameServerInfo.part);
							int.TryParse(array[3], out gameServerInfo.type);
							if (!string.IsNullOrEmpty(gameServerInfo.Name) && !string.IsNullOrEmpty(gameServerInfo.baseUrl))
							{
								list.Add(gameServerInfo);
							}
						}
						else
						{
							MyDebug.LogError("gamesrv.txt: wrong format");
						}
					}
					text3 = streamReader.ReadLine();
				}
			}
			if (File.Exists(text))
			{
				File.Delete(text);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning(ex.ToString());
		}
		// An empty or unreadable list counts as failure and keeps any earlier list unchanged.
		if (list.Count == 0)
		{
			return false;
		}
		GameServerList = list.ToArray();
		curGameServer = default(GameServerInfo);
		if (File.Exists(path))
		{
			try
			{
				using (StreamReader streamReader = new StreamReader(path))
				{
					curGameServer.Name = streamReader.ReadLine();
				}
			}
			catch (Exception ex2)
			{
				UnityEngine.Debug.LogWarning(ex2.ToString());
			}
		}
		// Matches the saved name against the list; with duplicate names the last match wins.
		if (!string.IsNullOrEmpty(curGameServer.Name))
		{
			GameServerInfo[] gameServerList = GameServerList;
			foreach (GameServerInfo gameServerInfo2 in gameServerList)
			{
				if (curGameServer.Name.Equals(gameServerInfo2.Name))
				{
					curGameServer = gameServerInfo2;
				}
			}
		}
		// No saved name or no match leaves baseUrl empty, so the first entry is used.
		if (string.IsNullOrEmpty(curGameServer.baseUrl))
		{
			curGameServer = GameServerList[0];
		}
		nowSelectedServer = curGameServer;
		return true;
	}

	/// <summary>
	/// Worker thread body. It loops until state 200 or returns early at 51. Each pass counts an
	/// attempt and checks the network through the main thread. It then walks: notice, server list,
	/// dataver.txt, delta package, full package, verification.
	/// </summary>
	private static void DoExtDataUpdateWork()
	{
		// Fallback for platforms other than Android and iOS; the platform branches below replace
		// it.
		string srvURL = "http://192.168.0.221/";
		if (Application.platform == RuntimePlatform.Android)
		{
			srvURL = "http://cdn.example/shouyou/csg/android_sc/";
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			srvURL = "http://cdn.example/shouyou/csg/ios_sc/";
		}
		// Per-platform data folder on the current game server, also used as the second source for
		// packages.
		string text = ServerURL.instance.Url + "etdata/";
		string text2 = LPK_Manager.ExtDataLocalPath + "temp.tmp";
		string text3 = LPK_Manager.ExtDataLocalPath + "dl.tmp";
		string text4 = LPK_Manager.ExtDataLocalPath + "dl.info";
		string langSubfix = GameConfig.LangSubfix;
		string text5;
		if (Application.platform == RuntimePlatform.Android)
		{
			text5 = text + "android" + langSubfix + "/";
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			text5 = text + "ios" + langSubfix + "/";
		}
		else
		{
			text5 = text + "android" + langSubfix + "/";
		}
		MyDebug.Log("DoExtDataUpdateWork---1");
		// The value returned here is treated as the installed data version and compared with the
		// server's version.
		int curDataVer = LPK_Manager.CheckExtData(1);
		if (DBG_LogV)
		{
			MyDebug.Log("curDataVer: " + curDataVer);
		}
		MyDebug.Log("DoExtDataUpdateWork---2");
		while (true)
		{
			du_errCnt++;
			// Blocks until the main thread's Update runs checkNetwork and clears the flag.
			dtttCheckNet = 1;
			while (dtttCheckNet > 0)
			{
				Thread.Sleep(2);
			}
			MyDebug.Log("DoExtDataUpdateWork---3");
			if (dtttCheckNetRet != 0)
			{
				du_State = 301;
				MyDebug.Log("DoExtDataUpdateWork---4");
			}
			else if (du_errCnt > 3)
			{
				du_State = 310;
				MyDebug.Log("DoExtDataUpdateWork---5");
			}
			// Error states above 300 park the worker here. Only the retry button in updateState
			// sets du_State back to 1 and releases it, and du_errCnt is reset so the attempt count
			// starts again.
			while (du_State > 300)
			{
				Thread.Sleep(1000);
				du_errCnt = 0;
			}
			MyDebug.Log("DoExtDataUpdateWork---6");
			// From the second attempt on, waits 3 seconds before trying again.
			if (du_errCnt > 1)
			{
				Thread.Sleep(3000);
			}
			int dstDataVer = 0;
			string datServerURL = null;
			try
			{
				MyDebug.Log("DoExtDataUpdateWork---7");
				du_State = 1;
				if (DBG_LogV)
				{
					UnityEngine.Debug.Log("loop start\nserverUrl: " + text + "\nlocaltemp: " + text2);
				}
				if (File.Exists(text2))
				{
					File.Delete(text2);
				}
				MyDebug.Log("DoExtDataUpdateWork---8");
				if (CheckCDNInfo(srvURL))
				{
					du_State = 51;
					return;
				}
				MyDebug.Log("DoExtDataUpdateWork---9");
				if (!DoSeverListUpdate(text))
				{
					du_State = 300;
					continue;
				}
				MyDebug.Log("DoExtDataUpdateWork---10");
				// On desktop and editor the path is a folder ending in '/', so no package is
				// downloaded and the update counts as done.
				if (LPK_Manager.ExtDataFullPath.EndsWith("/"))
				{
					du_State = 200;
					return;
				}
				MyDebug.Log("DoExtDataUpdateWork---11");
				if (!DownloadFileToLocalFile(text5, "dataver.txt", text2, null))
				{
					du_State = 300;
					continue;
				}
				MyDebug.Log("DoExtDataUpdateWork---12");
				getExtDataInfo(text2, ref dstDataVer, ref datServerURL);
				// A version of 0 means dataver.txt was empty or unparsable; state 300 lets the
				// loop try again.
				if (dstDataVer == 0)
				{
					du_State = 300;
				}
				else if (dstDataVer <= curDataVer)
				{
					du_State = 200;
					GameConfig.DataVersion = curDataVer;
				}
				else
				{
					MyDebug.Log("DoExtDataUpdateWork---13");
					string text6 = string.Empty;
					if (Application.platform == RuntimePlatform.Android)
					{
						text6 = "android_";
					}
					else if (Application.platform == RuntimePlatform.IPhonePlayer)
					{
						text6 = "ios_";
					}
					// A delta needs an installed version. Example: installed 5, target 7 on
					// Android tries "android_d_5_7.dpk", then "d_5_7.dpk", first on datServerURL
					// and then on the data folder.
					if (curDataVer != 0)
					{
						MyDebug.Log("DoExtDataUpdateWork---14");
						long num;
						if ((num = CheckURLCanDownload(datServerURL, text6 + "d_" + curDataVer + "_" + dstDataVer + ".dpk")) == 0)
						{
							num = CheckURLCanDownload(datServerURL, "d_" + curDataVer + "_" + dstDataVer + ".dpk");
						}
						long num2;
						if ((num2 = CheckURLCanDownload(text5, text6 + "d_" + curDataVer + "_" + dstDataVer + ".dpk")) == 0)
						{
							num2 = CheckURLCanDownload(text5, "d_" + curDataVer + "_" + dstDataVer + ".dpk");
						}
						dataSize = ((num < num2) ? num2 : num);
						// State 100 makes the UI ask for confirmation; the worker waits for
						// downloadHasChecked before downloading.
						du_State = 100;
						while (!downloadHasChecked)
						{
							Thread.Sleep(1000);
						}
						bool flag = false;
						if (DownloadFileToLocalFile(datServerURL, text6 + "d_" + curDataVer + "_" + dstDataVer + ".dpk", text3, text4))
						{
							flag = true;
						}
						else if (DownloadFileToLocalFile(datServerURL, "d_" + curDataVer + "_" + dstDataVer + ".dpk", text3, text4))
						{
							flag = true;
						}
						else if (DownloadFileToLocalFile(text5, text6 + "d_" + curDataVer + "_" + dstDataVer + ".dpk", text3, text4))
						{
							flag = true;
						}
						else if (DownloadFileToLocalFile(text5, "d_" + curDataVer + "_" + dstDataVer + ".dpk", text3, text4))
						{
							flag = true;
						}
						// After merging, the version is checked again; a mismatch gives 303, which
						// parks the worker on the next pass until the user retries. If all four
						// delta downloads fail, it falls through to the full package.
						if (flag)
						{
							LPK_Manager.MergeExtData(text3);
							File.Delete(text3);
							curDataVer = LPK_Manager.CheckExtData(dstDataVer);
							if (dstDataVer != curDataVer)
							{
								du_State = 303;
								continue;
							}
						}
					}
					if (dstDataVer == curDataVer)
					{
						du_State = 200;
						GameConfig.DataVersion = dstDataVer;
					}
					else
					{
						MyDebug.Log("DoExtDataUpdateWork---15");
						long num3 = CheckURLCanDownload(datServerURL, text6 + dstDataVer + ".lpk");
						long num4 = CheckURLCanDownload(datServerURL, dstDataVer + ".lpk");
						long num5 = CheckURLCanDownload(text5, text6 + dstDataVer + ".lpk");
						long num6 = CheckURLCanDownload(text5, dstDataVer + ".lpk");
						// The largest size found decides whether any full package exists; 0 from
						// every source gives 302.
						long num7 = Math.Max(Math.Max(Math.Max(num3, num4), num5), num6);
						if (num7 > 0)
						{
							MyDebug.Log("DoExtDataUpdateWork---18");
							dataSize = num7;
							du_State = 101;
							while (!downloadHasChecked)
							{
								Thread.Sleep(1000);
							}
							bool flag2 = false;
							if (DownloadFileToLocalFile(datServerURL, dstDataVer + ".lpk", text3, text4))
							{
								flag2 = true;
							}
							else if (DownloadFileToLocalFile(datServerURL, text6 + dstDataVer + ".lpk", text3, text4))
							{
								flag2 = true;
							}
							else if (DownloadFileToLocalFile(text5, dstDataVer + ".lpk", text3, text4))
							{
								flag2 = true;
							}
							else if (DownloadFileToLocalFile(text5, text6 + dstDataVer + ".lpk", text3, text4))
							{
								flag2 = true;
							}
							// The old package is deleted before the new one is copied into place.
							// The copy is tried up to 3 times with 1-second pauses before the
							// version is checked again, and a mismatch gives 304.
							if (flag2)
							{
								if (File.Exists(LPK_Manager.ExtDataFullPath))
								{
									File.Delete(LPK_Manager.ExtDataFullPath);
								}
								for (int i = 0; i < 3; i++)
								{
									bool flag3 = false;
									try
									{
										File.Copy(text3, LPK_Manager.ExtDataFullPath);
										flag3 = true;
									}
									catch (Exception ex)
									{
										UnityEngine.Debug.Log(ex);
										Thread.Sleep(1000);
										continue;
									}
									if (flag3)
									{
										File.Delete(text3);
										break;
									}
								}
								Thread.Sleep(1000);
								if (DBG_LogV)
								{
									UnityEngine.Debug.Log(string.Format("file moved: {0} -> {1}", text3, LPK_Manager.ExtDataFullPath));
								}
								curDataVer = LPK_Manager.CheckExtData(dstDataVer);
								if (dstDataVer != curDataVer)
								{
									du_State = 304;
									continue;
								}
							}
						}
						else
						{
							du_State = 302;
							continue;
						}
					}
					if (File.Exists(text2))
					{
						File.Delete(text2);
					}
					if (dstDataVer == curDataVer)
					{
						du_State = 200;
						GameConfig.DataVersion = dstDataVer;
					}
				}
			}
			catch (Exception ex2)
			{
				MyDebug.Log("DoExtDataUpdateWork---16");
				UnityEngine.Debug.LogWarning(ex2.ToString());
				du_State = 305;
				exception = ex2.ToString();
			}
			// Only success ends the loop; state 300 simply starts the next pass.
			if (du_State == 200)
			{
				MyDebug.Log("DoExtDataUpdateWork---17");
				return;
			}
		}
	}

	/// <summary>
	/// The first field before ';' on the first line is the target version, for example "7;..."
	/// gives 7. The second line, the package server URL, is read only when that version is
	/// positive. Otherwise dstDataVer stays 0 and datServerURL keeps its value.
	/// </summary>
	private static void getExtDataInfo(string tempFile, ref int dstDataVer, ref string datServerURL)
	{
		using (StreamReader streamReader = new StreamReader(tempFile))
		{
			string text = streamReader.ReadLine();
			if (DBG_LogV)
			{
				UnityEngine.Debug.Log("dataver.txt:" + text);
			}
			if (text != null && text.Length != 0)
			{
				string[] array = text.Split(';');
				int.TryParse(array[0], out dstDataVer);
			}
			if (dstDataVer > 0)
			{
				datServerURL = streamReader.ReadLine();
			}
		}
	}

	/// <summary>
	/// Asks the Android Java utility whether its copy has finished; Update and checkFont poll this.
	/// </summary>
	private static bool IsPackageCopied()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.lorberen.utils.Utility");
		return androidJavaClass.CallStatic<bool>("IsCopied");
	}

	/// <summary>
	/// Starts the Android-side copy of the bundled package to ExtDataFullPath.
	/// </summary>
	private static void CopyPackage()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.lorberen.utils.Utility");
		androidJavaClass.CallStatic("copyPackage", LPK_Manager.ExtDataFullPath);
	}

	private static void CopyFont(string path, string fileName)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.lorberen.utils.Utility");
		androidJavaClass.CallStatic("copyFont", path, fileName);
	}

	/// <summary>
	/// Sets the package path, then compares the installed version with the bundled package version
	/// (skipped for Korean). If the bundled one is newer it starts the Java copy and Update waits.
	/// Otherwise the installed version becomes GameConfig.DataVersion.
	/// </summary>
	public override void Start()
	{
		base.Start();
		dataSize = 0L;
		infoText = ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -58.6493f, -300f), "info", MLString.Loading, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		infoText.Text = string.Empty;
		infoText.gameObject.AddComponent<BlinkSprite>();
		LPK_Manager.ExtDataFullPath = LPK_Manager.ExtDataLocalPath + "/exdata" + GameConfig.LangSubfix + ".lpk";
		// Editor and Windows player use a folder path ending in '/', which later makes the worker
		// skip downloading.
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsPlayer)
		{
			LPK_Manager.ExtDataFullPath = Application.dataPath + "/../ExtData/";
		}
		if (DBG_LogV)
		{
			UnityEngine.Debug.Log("ExtDataFullPath:" + LPK_Manager.ExtDataFullPath);
		}
		int num = LPK_Manager.CheckExtData(1);
		if (DBG_LogV)
		{
			MyDebug.Log("curDataVer: " + num);
		}
		if (GameConfig.Language != LanguageType.KR)
		{
			int lpkVersion = Utility.GetLpkVersion();
			if (DBG_LogV)
			{
				MyDebug.Log("lpkVersion: " + lpkVersion);
			}
			if (num < lpkVersion)
			{
				needCopyPackage = true;
				CopyPackage();
				infoText.Text = MLString.Loading;
			}
			else
			{
				GameConfig.DataVersion = num;
				needCopyPackage = false;
				infoText.Text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Aborts the worker repeatedly, 5 ms apart, until it is no longer alive before the page is
	/// torn down.
	/// </summary>
	public override void OnDestroy()
	{
		if (myThread != null)
		{
			while (myThread.IsAlive)
			{
				if (DBG_LogV)
				{
					UnityEngine.Debug.Log(" Wait DownLoad Thread!");
				}
				myThread.Abort();
				Thread.Sleep(5);
			}
		}
		base.OnDestroy();
	}

	/// <summary>
	/// Only Korean, Thai and Vietnamese need a font file; if it is absent from persistentDataPath
	/// the Java side is asked to copy it and needCopyFont is set.
	/// </summary>
	public static void updateFont()
	{
		string text = Application.persistentDataPath + "/";
		MyDebug.Log("------------------" + etFont.mFontFileName);
		string text2 = "";
		if (GameConfig.Language == LanguageType.KR)
		{
			text2 = "DroidSansFallback.ttf";
		}
		else
		{
			if (GameConfig.Language != LanguageType.TH && GameConfig.Language != LanguageType.VN)
			{
				return;
			}
			text2 = etFont.mFontFileName;
		}
		MyDebug.Log(text + "------------------" + text2);
		if (File.Exists(text + text2))
		{
			needCopyFont = false;
		}
		else
		{
			needCopyFont = true;
			CopyFont(text, text2);
		}
	}

	/// <summary>
	/// True while a font copy was requested and the Java side does not yet report its copy
	/// finished.
	/// </summary>
	public static bool checkFont()
	{
		if (needCopyFont && !IsPackageCopied())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resets the state to idle before the thread starts, so the UI does not react to a stale code
	/// from an earlier run.
	/// </summary>
	private void StartExtDataUpdate()
	{
		du_State = 0;
		myThread = new Thread(DoExtDataUpdateWork);
		myThread.Start();
	}

	/// <summary>
	/// Every frame it returns early while the bundled package copy or an asset bundle download is
	/// in progress. After that it starts the worker once, answers the network handshake, reflects
	/// state changes in the UI, updates progress, and runs success on state 200.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (needCopyPackage && !IsPackageCopied())
		{
			return;
		}
		if (AssetBundleLoader.IsDownloading())
		{
			return;
		}
		if (!extDataUpdateStarted)
		{
			extDataUpdateStarted = true;
			StartExtDataUpdate();
		}
		checkNetwork();
		updateState();
		updateProgressBar();
		if (curState == 200)
		{
			success();
		}
	}

	/// <summary>
	/// Removes the progress panel and asks the server for the revision info; the reply applies the
	/// chosen server, stores its name and starts the game. Setting both states to 250 makes this
	/// run only once.
	/// </summary>
	private void success()
	{
		infoText.Text = string.Empty;
		if (downloadPanel != null)
		{
			UnityEngine.Object.Destroy(downloadPanel.gameObject);
		}
		Action<string> gameStart = delegate(string updateInfo)
		{
			if (GameServerList != null && GameServerList.Length != 0)
			{
				ServerURL.instance.Url = curGameServer.baseUrl;
				SetGameServerSelected(curGameServer.Name);
			}
			myStartGame(updateInfo);
			GameDataMng.InitGameInfo();
		};
		new WebRequest("logIn", "getRevisionUrl", delegate(JsonData msg)
		{
			UpdateText updateText = GameDataMng.JsonToObject<UpdateText>(msg);
			gameStart(updateText.result);
		});
		curState = (du_State = 250);
	}

	/// <summary>
	/// Builds the notice dialog once, showing CurNoticeStr in a scroll list; its button quits the
	/// app, or just closes the dialog in the editor.
	/// </summary>
	private void updateCDN()
	{
		if (du_State == 51)
		{
			string text = CurNoticeStr;
			if (noticeStrObj == null)
			{
				noticeStrObj = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "NoticeStrObj");
				ComUICtrl.CreatBlackBgFullScreen(noticeStrObj, new Vector3(0f, 0f, -200f), 0.5f);
				Goblin goblin = Goblin.CreateSimple(noticeStrObj.transform, new Vector3(0f, 0f, -300f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
				ComUICtrl.CreateBlinkBase(noticeStrObj, delegate
				{
					if (Application.isEditor)
					{
						UnityEngine.Object.Destroy(noticeStrObj);
					}
					else
					{
						Application.Quit();
					}
				}, 0f, 1f, string.Empty, new Vector3(1f, 1f, 1f), -400f, -45f);
				ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 24.80971f, -1f), "NoticeStr", MLString.WeiHuXiaoXi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100f, 0f, true);
				Goblin goblin2 = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 210f), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
				goblin2.transform.localPosition = new Vector3(0f, -2.730774f, -0.5f);
				UIScrollList uIScrollList = ComUICtrl.CreateScrollList(goblin.gameObject, new Vector3(0f, -2.840485f, -1f), "List", new Vector2(100f, 42f), false, UIScrollList.ORIENTATION.VERTICAL, 0f);
				UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
				ComUICtrl.CreatText(uIListItemContainer.gameObject, new Vector3(-49f, 0f, 0f), "message", text, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 99f, 0f, true);
				uIScrollList.AddItem(uIListItemContainer);
			}
		}
	}

	/// <summary>
	/// Shown only in states 100 and 101 with a record of known size. Example: 3,145,728 of
	/// 12,582,912 bytes gives 0.25 and the text "[3MB/12MB]" followed by the percentage.
	/// </summary>
	private void updateProgressBar()
	{
		if (curState == 100 || curState == 101)
		{
			_DL_Info dL_Info = du_CurDLInfo;
			if (dL_Info != null && dL_Info.FileTotalSize > 0)
			{
				float progressValue = (float)dL_Info.DownSize / (float)dL_Info.FileTotalSize;
				if (downloadPanel == null)
				{
					downloadPanel = PageBase.CreatePanel<DownloadPanel>(base.transform, Vector3.back);
				}
				string texValue = "[" + GetContent(dL_Info.DownSize) + "/" + GetContent(dL_Info.FileTotalSize) + "]" + progressValue.ToString("P");
				downloadPanel.SetData(progressValue, texValue);
			}
		}
	}

	/// <summary>
	/// Runs only when the worker's state changed. Codes above 300 open a message box whose retry
	/// button sets du_State to 1, which releases the waiting worker. State 51 shows the notice
	/// dialog instead.
	/// </summary>
	private void updateState()
	{
		if (curState != du_State)
		{
			curState = du_State;
			string text = string.Empty;
			if (curState == 1)
			{
				infoText.Text = MLString.CHECK_UPDATING;
			}
			else if (curState == 100)
			{
				DownloadConfirm(MLString.DOWNLOAD_DELTA);
			}
			else if (curState == 101)
			{
				DownloadConfirm(MLString.DOWNLOAD_FULL);
			}
			else if (curState == 300)
			{
				infoText.Text = MLString.DOWNLOAD_ERROR;
			}
			else if (curState == 301)
			{
				text = MLString.WANG_LUO_WEI_LIAN_JIE;
			}
			else if (curState == 310)
			{
				text = MLString.WANG_LUO_CUO_WU;
			}
			else if (curState == 303)
			{
				text = MLString.MergeError;
			}
			else if (curState == 304)
			{
				text = MLString.CopyError;
			}
			else if (curState == 302)
			{
				text = MLString.DownloadError;
			}
			else if (curState == 305)
			{
				text = MLString.Exception + exception;
			}
			else if (curState == 51)
			{
				infoText.Text = MLString.TUI_CHU_YOU_XI;
				updateCDN();
				return;
			}
			if (string.Empty != text)
			{
				PopWindowRoot.instance.MsgBox(text, MLString.CHONG_SHI, delegate
				{
					du_State = 1;
				}, MLString.Exception);
			}
		}
	}

	/// <summary>
	/// Runs on the main thread each frame. When offline it reports 1 and aborts any request in
	/// flight. It always clears the handshake flag so the worker can go on.
	/// </summary>
	private static void checkNetwork()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			dtttCheckNetRet = 1;
			System.Net.WebRequest webRequest = lHttpWebRequest;
			if (webRequest != null)
			{
				webRequest.Abort();
				Thread.Sleep(1);
			}
		}
		else
		{
			dtttCheckNetRet = 0;
		}
		dtttCheckNet = 0;
	}

	/// <summary>
	/// Uses integer division with strict thresholds: 1536 gives "1KB", and exactly 1048576 gives
	/// "1024KB".
	/// </summary>
	private string GetContent(long content)
	{
		if (content > 1048576)
		{
			return string.Empty + content / 1048576 + "MB";
		}
		if (content > 1024)
		{
			return string.Empty + content / 1024 + "KB";
		}
		return string.Empty + content + "B";
	}

	/// <summary>
	/// Only Chinese asks the user, and only before the first confirmation; declining quits. In
	/// every other case the download is confirmed at once and the status text is set.
	/// </summary>
	private void DownloadConfirm(string text)
	{
		if (!downloadHasChecked && GameConfig.Language == LanguageType.ZH)
		{
			PopWindowRoot.instance.MsgBox(string.Format(MLString.DOWNLOAD_CONFIRM_ALL_PLATFORM, (dataSize > 0) ? ("(" + GetContent(dataSize) + ")") : string.Empty), MLString.ND_TUI_CHU, delegate
			{
				Application.Quit();
			}, MLString.ND_XIA_ZAI, delegate
			{
				downloadHasChecked = true;
				infoText.Text = text;
			});
		}
		else
		{
			downloadHasChecked = true;
			infoText.Text = text;
		}
	}

	/// <summary>
	/// Loads the extension data and string library for the current language, then opens the loading
	/// page with the revision info.
	/// </summary>
	public static void myStartGame(string updateInfo)
	{
		LPK_Manager.InitExtData(GameConfig.LangSubfix);
		edStr.CreateInst("strlib" + GameConfig.LangSubfix);
		PagesRoot.CreatePageAtRoot<LoadingUIMeths>().UpdateInfo = updateInfo;
	}
}
