using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// 扩展数据管理: the game's common files (the string table strlib*.bytes, GameInfo*.bytes, the
/// battle demos) and its textures, kept apart from the app in the ext data. ExtDataUp sets
/// ExtDataFullPath: on desktop builds a folder ("…/ExtData/", one file per name), elsewhere a
/// package exdata*.lpk (a zip archive, one entry per name) that downloads replace or merge into.
/// The data version is kept in the entry "version.txt".
/// </summary>
public class LPK_Manager
{
	const string kVersionFile = "version.txt";

	static readonly object sLock = new object();

	// 打开的扩展数据包 (null: 文件夹或没有)
	static ZipArchive sPackage;
	static string sPackagePath;

	/// <summary>
	/// Where the game keeps its own files on the device (persistent data), ending with '/'.
	/// </summary>
	public static string ExtDataLocalPath
	{
		get { return Application.persistentDataPath + "/"; }
	}

	/// <summary>
	/// The ext data: a folder when it ends with '/', else the package file.
	/// </summary>
	public static string ExtDataFullPath = null;

	static bool isFolder(string path)
	{
		return path.EndsWith("/") || path.EndsWith("\\") || Directory.Exists(path);
	}

	/// <summary>
	/// Opens the ext data for reading. Without a path set by ExtDataUp, the package of the
	/// language (langSubfix) in ExtDataLocalPath is used.
	/// </summary>
	public static void InitExtData(string langSubfix)
	{
		lock (sLock)
		{
			if (string.IsNullOrEmpty(ExtDataFullPath))
			{
				ExtDataFullPath = ExtDataLocalPath + "exdata" + langSubfix + ".lpk";
			}
			openPackage();
		}
	}

	public static void ReleaseExtData()
	{
		lock (sLock)
		{
			closePackage();
		}
	}

	/// <summary>
	/// Checks the ext data and returns its version: the one in its version record, or ver for
	/// ext data that has no record (a folder laid out by hand); 0 when there is no ext data.
	/// </summary>
	public static int CheckExtData(int ver)
	{
		lock (sLock)
		{
			if (string.IsNullOrEmpty(ExtDataFullPath))
			{
				return 0;
			}
			if (isFolder(ExtDataFullPath))
			{
				if (!Directory.Exists(ExtDataFullPath))
				{
					return 0;
				}
			}
			else
			{
				closePackage();
				if (!File.Exists(ExtDataFullPath))
				{
					return 0;
				}
				try
				{
					openPackage();
				}
				catch (Exception e)
				{
					MyDebug.LogError("broken ext data " + ExtDataFullPath + ": " + e.Message);
					closePackage();
					return 0;
				}
			}

			byte[] verData = readFile(kVersionFile);
			if (verData == null)
			{
				return ver;
			}
			int curVer;
			if (!int.TryParse(System.Text.Encoding.UTF8.GetString(verData).Trim(), out curVer))
			{
				return 0;
			}
			return curVer;
		}
	}

	/// <summary>
	/// Merges a downloaded update package (a zip of changed files and the new version record)
	/// into the ext data: each of its entries replaces the file of that name.
	/// </summary>
	public static void MergeExtData(string updatePath)
	{
		lock (sLock)
		{
			closePackage();
			using (ZipArchive update = ZipFile.OpenRead(updatePath))
			{
				if (isFolder(ExtDataFullPath))
				{
					foreach (ZipArchiveEntry entry in update.Entries)
					{
						if (string.IsNullOrEmpty(entry.Name))
						{
							continue;
						}
						string dst = Path.Combine(ExtDataFullPath, entry.FullName);
						Directory.CreateDirectory(Path.GetDirectoryName(dst));
						entry.ExtractToFile(dst, true);
					}
				}
				else
				{
					using (ZipArchive package = ZipFile.Open(ExtDataFullPath, ZipArchiveMode.Update))
					{
						foreach (ZipArchiveEntry entry in update.Entries)
						{
							if (string.IsNullOrEmpty(entry.Name))
							{
								continue;
							}
							ZipArchiveEntry old = package.GetEntry(entry.FullName);
							if (old != null)
							{
								old.Delete();
							}
							ZipArchiveEntry dst = package.CreateEntry(entry.FullName);
							using (Stream from = entry.Open())
							using (Stream to = dst.Open())
							{
								from.CopyTo(to);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A common file: the game's own newer copy of it (the GameInfo tables SerializeGameData saves
	/// through GameSaveLoadMng), else the one in the ext data; null when neither has that name.
	/// </summary>
	public static byte[] TryLoadCommFile(string fileName)
	{
		byte[] saved = GameSaveLoadMng.loadBytesFromFile(fileName);
		if (saved != null)
		{
			return saved;
		}
		lock (sLock)
		{
			if (string.IsNullOrEmpty(ExtDataFullPath))
			{
				return null;
			}
			if (!isFolder(ExtDataFullPath) && sPackage == null && File.Exists(ExtDataFullPath))
			{
				openPackage();
			}
			return readFile(fileName);
		}
	}

	/// <summary>
	/// A texture of the ext data and its size. Textures are art, which is not here: the engine's
	/// blank one stands for each.
	/// </summary>
	public static Texture TryLoadExtTex(string texName, ref short width, ref short height)
	{
		Texture2D tex = Resources.Load(texName, typeof(Texture2D)) as Texture2D;
		if (tex != null)
		{
			width = (short)tex.width;
			height = (short)tex.height;
		}
		return tex;
	}

	static byte[] readFile(string fileName)
	{
		if (isFolder(ExtDataFullPath))
		{
			string path = Path.Combine(ExtDataFullPath, fileName);
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}
		if (sPackage == null)
		{
			return null;
		}
		ZipArchiveEntry entry = sPackage.GetEntry(fileName);
		if (entry == null)
		{
			return null;
		}
		using (Stream s = entry.Open())
		using (MemoryStream ms = new MemoryStream())
		{
			s.CopyTo(ms);
			return ms.ToArray();
		}
	}

	static void openPackage()
	{
		if (isFolder(ExtDataFullPath) || !File.Exists(ExtDataFullPath))
		{
			closePackage();
			return;
		}
		if (sPackage != null && sPackagePath == ExtDataFullPath)
		{
			return;
		}
		closePackage();
		sPackage = ZipFile.OpenRead(ExtDataFullPath);
		sPackagePath = ExtDataFullPath;
	}

	static void closePackage()
	{
		if (sPackage != null)
		{
			sPackage.Dispose();
			sPackage = null;
			sPackagePath = null;
		}
	}
}
