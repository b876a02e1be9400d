// Stand-in for the game's PHP server: answers POSTs to index.php on 127.0.0.1 with the messages in data/Option.Method.json
// (data/Option.json when Method is empty), zlib-compressed, Base64-encoded and encrypted with the game's GameEncrypt, as
// WebMessageDisposer.convertMsg decodes them; an action with no file gets an ErrOption message. Other GETs are served from
// data/ as plain files (the server list etdata/gamesrv.txt). In every file sent, {ServerUrl} stands for this server's own
// address (http://127.0.0.1:PORT/). A data set (DataSet, a subfolder of data/) holds another state of the account: each of
// its files is merged over the file of the same name in data/ (objects member by member, a null member removed, any other
// value replaced), or sent as it is where data/ has none. It keeps no rules of the game: what it sends is what its files say.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    public class Server
    {
        HttpListener listener;
        Thread thread;

        public string DataFolder { get; private set; }
        public int Port { get; private set; }
        /// <summary>The subfolder of data/ whose files are merged over those in data/; null for none.</summary>
        public string DataSet { get; set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public Server() : this(Path.Combine(AppContext.BaseDirectory, "data")) { }

        public Server(string dataFolder)
        {
            DataFolder = dataFolder;
        }

        /// <summary>Listens on 127.0.0.1:port (0 = any free port) and returns the port.</summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
            thread.Start();
            return port;
        }

        public void Stop()
        {
            if (listener == null)
                return;
            listener.Close();
            listener = null;
        }

        void Serve()
        {
            HttpListener l = listener;
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                try { Answer(ctx); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("GameServer: " + e.Message);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
                }
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
            byte[] body;
            if (ctx.Request.HttpMethod == "POST" && path.EndsWith("index.php"))
            {
                string form;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    form = reader.ReadToEnd();
                Dictionary<string, string> fields = ReadForm(form);
                string option, method;
                fields.TryGetValue("Option", out option);
                fields.TryGetValue("Method", out method);
                body = Encoding.UTF8.GetBytes(Encode(Reply(option ?? string.Empty, method ?? string.Empty)));
            }
            else
            {
                string file = Path.Combine(DataFolder, path);
                if (path.Contains("..") || !File.Exists(file))
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                body = Encoding.UTF8.GetBytes(Fill(File.ReadAllText(file, Encoding.UTF8)));
            }
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        /// <summary>The form fields, each decrypted with GameEncrypt.</summary>
        static Dictionary<string, string> ReadForm(string form)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0)
                    continue;
                string name = WebUtility.UrlDecode(pair.Substring(0, eq));
                string value = WebUtility.UrlDecode(pair.Substring(eq + 1));
                try { fields[name] = GameEncrypt.decrypt(value); }
                catch (FormatException) { fields[name] = value; }
            }
            return fields;
        }

        /// <summary>The messages for one action: its data file, or an ErrOption message.</summary>
        public string Reply(string option, string method)
        {
            string name = method.Length == 0 ? option : option + "." + method;
            string file = Path.Combine(DataFolder, name + ".json");
            string setFile = DataSet == null ? null : Path.Combine(DataFolder, DataSet, name + ".json");
            bool inSet = setFile != null && File.Exists(setFile);
            if (name.Contains("..") || name.Contains("/") || name.Contains("\\") || !(inSet || File.Exists(file)))
            {
                Console.Error.WriteLine("GameServer: no data/" + name + ".json");
                return "{\"0\":{\"msgType\":\"ErrOption\",\"text\":\"" + name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}}";
            }
            if (!inSet)
                return Fill(File.ReadAllText(file, Encoding.UTF8));
            if (!File.Exists(file))
                return Fill(File.ReadAllText(setFile, Encoding.UTF8));
            JsonObject merged = JsonNode.Parse(File.ReadAllText(file, Encoding.UTF8)).AsObject();
            Merge(merged, JsonNode.Parse(File.ReadAllText(setFile, Encoding.UTF8)).AsObject());
            return Fill(merged.ToJsonString(new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }

        /// <summary>Merges a data set's members into the sample's: objects member by member, a null member removed, any other value replaced.</summary>
        static void Merge(JsonObject into, JsonObject set)
        {
            foreach (KeyValuePair<string, JsonNode> member in set)
            {
                if (member.Value == null)
                    into.Remove(member.Key);
                else if (into[member.Key] is JsonObject inner && member.Value is JsonObject part)
                    Merge(inner, part);
                else
                    into[member.Key] = member.Value.DeepClone();
            }
        }

        string Fill(string text)
        {
            return text.Replace("{ServerUrl}", Url);
        }

        /// <summary>zlib, then Base64, then GameEncrypt: the reverse of WebMessageDisposer.convertMsg.</summary>
        public static string Encode(string json)
        {
            MemoryStream ms = new MemoryStream();
            using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Optimal, true))
            {
                byte[] raw = Encoding.UTF8.GetBytes(json);
                z.Write(raw, 0, raw.Length);
            }
            return GameEncrypt.encrypt(Convert.ToBase64String(ms.ToArray()));
        }
    }
}
