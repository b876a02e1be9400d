/*
 * Resolves file paths and reads and writes local files. Read-only resources prefer an updated copy
 * under the persistent data path's ExtResource folder and fall back to the app's bundled
 * ExtResource folder. User data lives under UserSaveData.
 */
using System.IO;
public class GameSaveLoadMng
{
	public static string TexturePath = "Texture";

	public static string SoundPath = "Sound";

	public static string GameDataCache = "GameDataCache";

	public static string UserSettingPath = "UserSetting/";

	public static string LoginHistory = "LoginHistory";

	/// <summary>
	/// Returns the updated copy when it exists on disk, and otherwise the bundled path, which is
	/// not checked for existence.
	/// </summary>
	public static string getDataPath(string fileName)
	{
		string updateDataPath = getUpdateDataPath(fileName);
		if (File.Exists(updateDataPath))
		{
			return updateDataPath;
		}
		return AppActions.Fun_GetDataPath() + "/ExtResource/" + fileName;
	}

	public static string getUpdateDataPath(string fileName)
	{
		return AppActions.Fun_GetPersistentDataPath() + "/ExtResource/" + fileName;
	}

	public static string getSavePath(string fileName)
	{
		string result = null;
		result = AppActions.Fun_GetPersistentDataPath() + "/UserSaveData/" + fileName;
		return result;
	}

	public static void saveStringToFile(string text, string fileName)
	{
		fileName = getSavePath(fileName);
		// Creating the parent directory first lets names with subfolders, such as UserSetting/, be
		// written on first use.
		Directory.CreateDirectory(Path.GetDirectoryName(fileName));
		File.WriteAllText(fileName, text);
	}

	/// <summary>
	/// Returns null, not an empty string, when the file is absent.
	/// </summary>
	public static string loadStringFromFile(string fileName)
	{
		fileName = getSavePath(fileName);
		if (File.Exists(fileName))
		{
			return File.ReadAllText(fileName);
		}
		return null;
	}

	public static void saveBytesToFile(byte[] text, string fileName)
	{
		fileName = getSavePath(fileName);
		Directory.CreateDirectory(Path.GetDirectoryName(fileName));
		File.WriteAllBytes(fileName, text);
	}

	public static byte[] loadBytesFromFile(string fileName)
	{
		fileName = getSavePath(fileName);
		if (File.Exists(fileName))
		{
			return File.ReadAllBytes(fileName);
		}
		return null;
	}
}
