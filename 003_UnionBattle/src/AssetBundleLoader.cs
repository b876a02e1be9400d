/*
 * Keeps one downloaded asset bundle in static state and looks up assets first in built-in
 * Resources, then in that bundle. DownloadBundle is a coroutine: start it, poll IsDownloading
 * until it turns false, then call GetAsset. A failed download only logs the error and keeps any
 * earlier bundle.
 */
using System.Collections;
using UnityEngine;

public static class AssetBundleLoader
{
	private static bool bStartDownload;
	private static bool bFinishDownload;
	private static AssetBundle assetBundle = null;
	
	public static bool IsDownloading()
	{
		// True only between the start of DownloadBundle and its finish, whether it succeeds or
		// fails.
		return bStartDownload && !bFinishDownload;
	}

	public static IEnumerator DownloadBundle(string url, int version)
	{
		bStartDownload = true;
		bFinishDownload = false;

		WWW download;
		if (Caching.enabled)
		{
			while (!Caching.ready)
				yield return null;
			// With caching on, the same url and version reuse the stored copy, and a higher
			// version downloads again.
			download = WWW.LoadFromCacheOrDownload(url, version);
		}
		else
		{
			download = new WWW(url);
		}
		yield return download;
		if (download.error != null)
		{
			MyDebug.LogError(download.error);
			download.Dispose();
			bFinishDownload = true;
			yield break;
		}

		// Unload(false) frees the old bundle but keeps objects already loaded from it alive.
		if (assetBundle != null)
			assetBundle.Unload(false);
		assetBundle = download.assetBundle;
		download.Dispose();
		download = null;
		bFinishDownload = true;
		yield return null;
	}

	public static Object GetAsset(string assetPath, string assetName)
	{
		Object asset = null;
		asset = Resources.Load(assetPath);
		if (asset != null)
			return asset;

		if (assetBundle == null)
		{
			MyDebug.LogError("assetBundle not load");
			return asset;
		}

		// An empty name selects the bundle's main asset.
		if (string.IsNullOrEmpty(assetName))
		{
			asset = assetBundle.mainAsset;
		}
		else
		{
			asset = assetBundle.Load(assetName);
		}
		if (asset == null)
			MyDebug.LogError("Failed to load: " + assetPath + " " + assetName);
		return asset;
	}
	
	public static T GetAsset<T>(string assetPath, string assetName) where T : Object
	{
		T asset = null;
		asset = Resources.Load(assetPath, typeof(T)) as T;
		if (asset != null)
			return asset;
		
		if (assetBundle == null)
		{
			MyDebug.LogError("assetBundle not load");
			return asset;
		}
		
		if (string.IsNullOrEmpty(assetName))
		{
			asset = assetBundle.mainAsset as T;
		}
		else
		{
			asset = assetBundle.Load(assetName, typeof(T)) as T;
		}
		if (asset == null)
			MyDebug.LogError("Failed to load: " + assetPath + " " + assetName);
		return asset;
	}
}
