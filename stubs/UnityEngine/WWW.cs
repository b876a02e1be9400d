// Part of the stand-in for Unity's engine (UnityEngine): WWW and WWWForm (real HTTP through HttpClient), asset bundles,
// Caching, Ping.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Form fields, sent as application/x-www-form-urlencoded (UTF-8).
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

		internal byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in m_fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(Escape(f.Key)).Append('=').Append(Escape(f.Value));
				}
				return Encoding.ASCII.GetBytes(sb.ToString());
			}
		}
		static string Escape(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(s))
			{
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*') sb.Append(c);
				else if (c == ' ') sb.Append('+');
				else sb.Append('%').Append(((int)b).ToString("x2"));
			}
			return sb.ToString();
		}
	}

	// The request starts when the WWW is made and runs on its own; isDone turns true when it has completed
	// (error is then null, or the failure: the HTTP status or the connection's error).
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		volatile bool m_done;
		byte[] m_bytes = new byte[0];
		string m_error;
		AssetBundle m_bundle;

		public WWW(string url) { Start(url, null); }
		public WWW(string url, WWWForm form) { Start(url, form.data); }
		public WWW(string url, byte[] postData) { Start(url, postData); }

		public string url { get; private set; }
		public bool isDone { get { return m_done; } }
		public string error { get { return m_done ? m_error : null; } }
		public string text { get { return m_done ? Encoding.UTF8.GetString(m_bytes) : ""; } }
		// The downloaded bytes are not read as a bundle: its assets are blank placeholders, as art is.
		public AssetBundle assetBundle { get { if (m_bundle == null && m_done && m_error == null) m_bundle = new AssetBundle(); return m_bundle; } }
		public void Dispose() { }

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		void Start(string url, byte[] postData)
		{
			this.url = url;
			HttpRequestMessage req;
			try
			{
				req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				if (postData != null)
				{
					req.Content = new ByteArrayContent(postData);
					req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
			}
			catch (Exception e) { m_error = e.Message; m_done = true; return; }
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage resp = await s_client.SendAsync(req))
					{
						m_bytes = await resp.Content.ReadAsByteArrayAsync();
						if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
					}
				}
				catch (Exception e) { m_error = e.InnerException != null ? e.InnerException.Message : e.Message; }
				m_done = true;
			});
		}
	}

	public sealed class AssetBundle : Object
	{
		public Object mainAsset { get { return Resources.Placeholder(name, typeof(GameObject)); } }
		public Object Load(string name) { return Resources.Placeholder(name, typeof(GameObject)); }
		public Object Load(string name, Type type) { return Resources.Placeholder(name, type); }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public static class Caching
	{
		public static bool enabled { get { return true; } }
		public static bool ready { get { return true; } }
	}

	// No network probe is made (the addresses are the game's own servers): a ping never finishes.
	public sealed class Ping
	{
		public Ping(string address) { ip = address; }
		public string ip { get; private set; }
		public bool isDone { get { return false; } }
		public void DestroyPing() { }
	}
}
