// Part of the stand-in for Unity's engine (UnityEngine): WWW, WWWForm (real HTTP through HttpClient), asset bundles, Caching, Ping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, byte[]>> m_fields = new List<KeyValuePair<string, byte[]>>();
		readonly List<string[]> m_files = new List<string[]>(); // name, fileName, mime (bytes kept in m_fileData)
		readonly List<byte[]> m_fileData = new List<byte[]>();
		readonly string m_boundary = "----UnityBoundary" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
		public void AddField(string fieldName, string value, Encoding e) { m_fields.Add(new KeyValuePair<string, byte[]>(fieldName, e.GetBytes(value ?? ""))); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, "application/octet-stream"); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			m_files.Add(new[] { fieldName, fileName, mimeType ?? "application/octet-stream" });
			m_fileData.Add(contents ?? new byte[0]);
		}

		bool Multipart { get { return m_files.Count > 0; } }
		public Hashtable headers
		{
			get
			{
				Hashtable h = new Hashtable();
				h["Content-Type"] = Multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded";
				return h;
			}
		}
		public byte[] data
		{
			get
			{
				MemoryStream ms = new MemoryStream();
				if (!Multipart)
				{
					for (int i = 0; i < m_fields.Count; i++)
					{
						if (i > 0) ms.WriteByte((byte)'&');
						Write(ms, WWW.EscapeURL(m_fields[i].Key) + "=" + WWW.EscapeBytes(m_fields[i].Value));
					}
					return ms.ToArray();
				}
				foreach (KeyValuePair<string, byte[]> f in m_fields)
				{
					Write(ms, "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\nContent-Type: text/plain; charset=\"utf-8\"\r\n\r\n");
					ms.Write(f.Value, 0, f.Value.Length);
					Write(ms, "\r\n");
				}
				for (int i = 0; i < m_files.Count; i++)
				{
					Write(ms, "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + m_files[i][0] + "\"; filename=\"" + m_files[i][1] + "\"\r\nContent-Type: " + m_files[i][2] + "\r\n\r\n");
					ms.Write(m_fileData[i], 0, m_fileData[i].Length);
					Write(ms, "\r\n");
				}
				Write(ms, "--" + m_boundary + "--\r\n");
				return ms.ToArray();
			}
		}
		static void Write(MemoryStream ms, string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
	}

	// The request starts when the WWW is made and runs on its own; isDone turns true when it has completed.
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		readonly object m_lock = new object();
		volatile bool m_done;
		byte[] m_bytes = new byte[0];
		string m_error;
		Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>();
		Texture2D m_texture;
		AssetBundle m_bundle;

		public WWW(string url) { Start(url, null, null); }
		public WWW(string url, WWWForm form) { Start(url, form.data, form.headers); }
		public WWW(string url, byte[] postData) { Start(url, postData, null); }
		public WWW(string url, byte[] postData, Hashtable headers) { Start(url, postData, headers); }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) { Start(url, postData, new Hashtable(headers)); }

		public string url { get; private set; }
		public bool isDone { get { return m_done; } }
		public float progress { get { return m_done ? 1f : 0f; } }
		public float uploadProgress { get { return m_done ? 1f : 0f; } }
		public string error { get { return m_done ? m_error : null; } }
		public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
		public int size { get { return bytes.Length; } }
		public string text { get { return m_done ? Encoding.UTF8.GetString(m_bytes) : ""; } }
		public Dictionary<string, string> responseHeaders { get { return m_responseHeaders; } }
		public Texture2D texture
		{
			get
			{
				if (m_texture == null) { m_texture = new Texture2D(2, 2); m_texture.LoadImage(bytes); }
				return m_texture;
			}
		}
		public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }
		public AudioClip audioClip { get { return new AudioClip(); } }
		public AudioClip GetAudioClip(bool threeD) { return new AudioClip(); }
		// The downloaded bytes are not read as a bundle: its assets are blank placeholders, as art is.
		public AssetBundle assetBundle { get { if (m_bundle == null && m_done && m_error == null) m_bundle = new AssetBundle(); return m_bundle; } }
		public void Dispose() { }

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
		public static string EscapeURL(string s, Encoding e) { return s == null ? null : EscapeBytes(e.GetBytes(s)); }
		internal static string EscapeBytes(byte[] bytes)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in bytes)
			{
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*') sb.Append(c);
				else if (c == ' ') sb.Append('+');
				else sb.Append('%').Append(((int)b).ToString("x2"));
			}
			return sb.ToString();
		}
		public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }
		public static string UnEscapeURL(string s, Encoding e) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }

		void Start(string url, byte[] postData, Hashtable headers)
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
				if (headers != null)
					foreach (DictionaryEntry h in headers)
					{
						string k = h.Key.ToString(), v = h.Value == null ? "" : h.Value.ToString();
						if (req.Content != null && k.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
						{
							req.Content.Headers.Remove(k);
							req.Content.Headers.TryAddWithoutValidation(k, v);
						}
						else req.Headers.TryAddWithoutValidation(k, v);
					}
			}
			catch (Exception e) { m_error = e.Message; m_done = true; return; }
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage resp = await s_client.SendAsync(req))
					{
						byte[] body = await resp.Content.ReadAsByteArrayAsync();
						Dictionary<string, string> hs = new Dictionary<string, string>();
						foreach (var h in resp.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						foreach (var h in resp.Content.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						hs["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
						m_bytes = body;
						m_responseHeaders = hs;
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
		public Object LoadAsset(string name, Type type) { return Load(name, type); }
		public bool Contains(string name) { return true; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public static class Caching
	{
		public static bool enabled { get { return true; } }
		public static bool ready { get { return true; } }
		public static bool CleanCache() { return true; }
	}

	// No network probe is made (the addresses are the game's own servers): a ping never finishes.
	public sealed class Ping
	{
		public Ping(string address) { ip = address; }
		public string ip { get; private set; }
		public bool isDone { get { return false; } }
		public int time { get { return -1; } }
		public void DestroyPing() { }
	}
}
