// Stand-in for Unity's player: starts at level 0, the splash scene, and builds each level that Application.LoadLevel asks
// for as its scene did (level 2: the main camera and the GameObject holding SNSCardApp); answers for the build's Java class
// BuildSetting from the environment variable BUILD_SETTING; points the game at the server stand-in through its debug
// settings file exdbg.txt, and runs frames. The screen and the
// touches are typed, one command a line: show, click NAME, type NAME TEXT, wait SECONDS, data SET, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

public class Player
{
    const float FrameTime = 1f / 30f;

    GameServer.Server server;

    public int Port { get; private set; }
    public bool Quit { get; private set; }

    /// <summary>Starts the server stand-in on port (0 = any free one), writes exdbg.txt and loads the scene.</summary>
    public int Start(int port = 0)
    {
        server = new GameServer.Server();
        Port = server.Start(port);

        // ExDbgSetting reads exdbg.txt from AppActions.Fun_GetPersistentDataPath: on a desktop player Application.dataPath
        // + "/..", which is the persistent data path.
        File.WriteAllText(Application.persistentDataPath + "/exdbg.txt",
            "CheckValue=DontCheckValue\nServerName=" + server.Url + "\n");

        // The game's ext data (its string table) is installed beside the program; the desktop build reads it from
        // Application.dataPath + "/../ExtData/".
        foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "ExtData")))
        {
            string dest = Application.persistentDataPath + "/ExtData/" + Path.GetFileName(file);
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            if (!File.Exists(dest))
                File.Copy(file, dest);
        }

        // What the build's Java class com.lorberen.cardcore.BuildSetting answers (GameConfig reads it): BUILD_SETTING holds
        // Method=value pairs, e.g. "GetTargetMarket=26,GetChannelId=1". Unset, it answers as a debug build of the unknown
        // channel 0: the debug level above 0 lets SNSCardApp read exdbg.txt.
        AndroidJavaClass.Answers.Clear();
        foreach (string pair in ("GetDbg_LVL=1," + Environment.GetEnvironmentVariable("BUILD_SETTING")).Split(','))
            if (pair.Contains("="))
                AndroidJavaClass.Answers["com.lorberen.cardcore.BuildSetting." + pair.Substring(0, pair.IndexOf('=')).Trim()] = pair.Substring(pair.IndexOf('=') + 1).Trim();

        PlayerLoop.LevelBuilder = BuildLevel;
        BuildLevel(0);
        return Port;
    }

    /// <summary>Builds a level as its scene holds it.</summary>
    static void BuildLevel(int level)
    {
        if (level < 2)
        {
            // Level 0: the splash, which LorberenSplashScreen sends on to level 1 (the third-party logo, LOGO2) or 2.
            GameObject splash = new GameObject(level == 0 ? "SplashScreen" : "ThirdPartyLogo");
            splash.AddComponent<GUITexture>().texture = (Texture)Resources.Load(level == 0 ? "LOGO" : "LOGO2", typeof(Texture2D));
            splash.AddComponent<SplashScreen>();
            if (level == 0)
                splash.AddComponent<LorberenSplashScreen>();
            return;
        }

        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        Camera camera = cam.AddComponent<Camera>();
        camera.orthographic = true;
        cam.transform.position = new Vector3(0, 0, -1000);

        GameObject logo = new GameObject("logo");
        logo.tag = "logo";

        new GameObject("SNSCardApp").AddComponent<SNSCardApp>();

        // The store SDKs answer to the scene's GameObject "Store", which holds the Store component.
        new GameObject("Store").AddComponent<Store>();
    }

    public void Stop()
    {
        if (server != null)
            server.Stop();
        server = null;
    }

    /// <summary>Runs one command and returns what it prints.</summary>
    public string Execute(string line)
    {
        line = line.Trim();
        int sp = line.IndexOf(' ');
        string cmd = sp < 0 ? line : line.Substring(0, sp);
        string arg = sp < 0 ? string.Empty : line.Substring(sp + 1).Trim();
        switch (cmd)
        {
            case "":
                return string.Empty;
            case "show":
                return Show();
            case "click":
            case "type":
            case "drag":
                // As in Unity, an exception in the game's input handling is logged and the run goes on.
                try { return cmd == "click" ? Click(arg) : cmd == "type" ? Type(arg) : Drag(arg); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    return cmd + ": " + e.GetType().Name + ": " + e.Message + "\n";
                }
            case "wait":
                float seconds;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    return "wait: not a number: " + arg + "\n";
                Wait(seconds);
                return string.Empty;
            case "data":
                // The server stand-in answers from then on with the files of data/SET where it has them.
                server.DataSet = arg.Length == 0 ? null : arg;
                return string.Empty;
            case "quit":
                if (!PlayerLoop.QuitRequested)
                    Application.Quit();
                Quit = true;
                Stop();
                return string.Empty;
        }
        return "unknown command: " + cmd + "\n";
    }

    /// <summary>Runs frames for that much game time, each no faster than real time, so replies and worker threads keep up.</summary>
    public void Wait(float seconds)
    {
        int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / FrameTime));
        for (int i = 0; i < frames && !PlayerLoop.QuitRequested; i++)
        {
            DateTime begin = DateTime.UtcNow;
            PlayerLoop.RunFrame(FrameTime);
            int rest = (int)(FrameTime * 1000 - (DateTime.UtcNow - begin).TotalMilliseconds);
            if (rest > 0)
                Thread.Sleep(rest);
        }
        if (PlayerLoop.QuitRequested)
            Quit = true;
    }

    // ---- the screen ----

    /// <summary>Every active GameObject, by path; a sibling sharing a name gets #2, #3... after it.</summary>
    static List<KeyValuePair<string, GameObject>> Objects()
    {
        List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
        Add(list, null, new List<GameObject>(PlayerLoop.Roots));
        return list;
    }

    static void Add(List<KeyValuePair<string, GameObject>> list, string parent, List<GameObject> objects)
    {
        Dictionary<string, int> seen = new Dictionary<string, int>();
        foreach (GameObject go in objects)
        {
            int n;
            seen.TryGetValue(go.name, out n);
            seen[go.name] = ++n;
            if (!go.activeInHierarchy)
                continue;
            string path = (parent == null ? string.Empty : parent + "/") + go.name + (n > 1 ? "#" + n : string.Empty);
            list.Add(new KeyValuePair<string, GameObject>(path, go));
            List<GameObject> children = new List<GameObject>();
            foreach (Transform t in go.transform)
                children.Add(t.gameObject);
            Add(list, path, children);
        }
    }

    /// <summary>
    /// The component T of go, or null. (GetComponents: GetComponent would give a placeholder prefab any component asked for.)
    /// </summary>
    static T Get<T>(GameObject go) where T : Component
    {
        T[] all = go.GetComponents<T>();
        return all.Length > 0 ? all[0] : null;
    }

    /// <summary>A text shown as a control's text: any text inside a text field, the label of a button.</summary>
    static bool InControl(GameObject go, SpriteText text)
    {
        for (Transform t = go.transform.parent; t != null; t = t.parent)
        {
            if (Get<UITextField>(t.gameObject) != null)
                return true;
            UIButton button = Get<UIButton>(t.gameObject);
            if (button != null)
                return Label(button) == text.Text;
        }
        return false;
    }

    /// <summary>A shadow text: a copy of its parent's text (DJText).</summary>
    static bool IsShadow(GameObject go, SpriteText text)
    {
        SpriteText main = go.transform.parent == null ? null : Get<SpriteText>(go.transform.parent.gameObject);
        return main != null && main.Text == text.Text;
    }

    /// <summary>
    /// The button's label: the first text shown inside it, else its caption image (TexButton shows a caption as the
    /// image BtnTexture/caption when that texture exists).
    /// </summary>
    static string Label(UIButton button)
    {
        foreach (SpriteText text in button.GetComponentsInChildren<SpriteText>())
            if (text.gameObject.activeInHierarchy && !text.IsHidden() && !string.IsNullOrEmpty(text.Text))
                return text.Text;
        foreach (Transform child in button.transform)
            if (child.gameObject.activeInHierarchy && child.name.StartsWith("BtnTexture/"))
                return child.name.Substring("BtnTexture/".Length);
        return string.Empty;
    }

    string Show()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, GameObject> item in Objects())
        {
            GameObject go = item.Value;
            UIButton button = Get<UIButton>(go);
            UITextField field = Get<UITextField>(go);
            SpriteText text = Get<SpriteText>(go);
            GUITexture picture = Get<GUITexture>(go);
            if (picture != null && picture.texture != null)
                sb.Append(item.Key).Append(" [picture ").Append(picture.texture.name).Append("]\n");
            if (button != null)
                sb.Append(item.Key).Append(" [button").Append(button.CanClick ? "" : ", disabled").Append("] \"").Append(Label(button)).Append("\"")
                    .Append(button is StateButton ? " (state " + ((StateButton)button).getState() + ")" : "").Append("\n");
            else if (field != null)
                sb.Append(item.Key).Append(" [field] \"").Append(field.spriteText != null ? field.spriteText.Text : field.Text).Append("\"\n");
            else if (text != null && !string.IsNullOrEmpty(text.Text) && !text.IsHidden() && !InControl(go, text) && !IsShadow(go, text))
                sb.Append(item.Key).Append(" \"").Append(text.Text).Append("\"\n");
        }
        return sb.ToString();
    }

    /// <summary>
    /// The control named: the active GameObject whose path is name, else those whose path ends in /name or whose name is
    /// name, the first that can take a touch before the others.
    /// </summary>
    static T Find<T>(string name) where T : AutoSpriteControlBase
    {
        T first = null;
        foreach (KeyValuePair<string, GameObject> item in Objects())
        {
            T c = Get<T>(item.Value);
            if (c == null)
                continue;
            if (item.Key == name)
                return c;
            if ((item.Key.EndsWith("/" + name) || item.Value.name == name) && (first == null || (!first.CanClick && c.CanClick)))
                first = c;
        }
        return first;
    }

    string Click(string name)
    {
        UIButton button = Find<UIButton>(name);
        if (button == null)
            return "no button " + name + "\n";
        if (!button.Click())
            return "button " + name + " is disabled\n";
        return string.Empty;
    }

    /// <summary>
    /// A finger pressed on the first object named, moved over the others and lifted on the last, each at its place on the
    /// screen. The touch goes to the panel that takes touches there: the nearest one at or above the first object that has
    /// a collider on; it is released off that panel when the last object is not inside it.
    /// </summary>
    string Drag(string arg)
    {
        string[] names = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (names.Length == 0)
            return "drag: no object named\n";
        GameObject[] objects = new GameObject[names.Length];
        Vector3[] points = new Vector3[names.Length];
        List<KeyValuePair<string, GameObject>> all = Objects();
        for (int i = 0; i < names.Length; i++)
        {
            foreach (KeyValuePair<string, GameObject> item in all)
                if (objects[i] == null && (item.Key == names[i] || item.Key.EndsWith("/" + names[i]) || item.Value.name == names[i]))
                    objects[i] = item.Value;
            if (objects[i] == null)
                return "no object " + names[i] + "\n";
            points[i] = Camera.main.WorldToScreenPoint(objects[i].transform.position);
        }
        for (Transform t = objects[0].transform; t != null; t = t.parent)
        {
            Collider collider = Get<Collider>(t.gameObject);
            ControlBase panel = Get<ControlBase>(t.gameObject);
            if (collider == null || !collider.enabled || panel == null)
                continue;
            bool releasedOn = false;
            for (Transform last = objects[names.Length - 1].transform; last != null; last = last.parent)
                releasedOn |= last == t;
            if (!panel.Drag(points, releasedOn))
                return t.name + " is disabled\n";
            return string.Empty;
        }
        return "nothing takes touches at " + names[0] + "\n";
    }

    string Type(string arg)
    {
        string name, text;
        if (arg.StartsWith("\""))
        {
            int end = arg.IndexOf('"', 1);
            if (end < 0)
                return "type: missing \"\n";
            name = arg.Substring(1, end - 1);
            text = arg.Substring(end + 1).Trim();
        }
        else
        {
            int sp = arg.IndexOf(' ');
            name = sp < 0 ? arg : arg.Substring(0, sp);
            text = sp < 0 ? string.Empty : arg.Substring(sp + 1);
        }
        UITextField field = Find<UITextField>(name);
        if (field == null)
            return "no text field " + name + "\n";
        field.Type(text);
        return string.Empty;
    }

    public static void Main(string[] args)
    {
        Player player = new Player();
        int port = 0;
        if (args.Length > 0)
            int.TryParse(args[0], out port);
        player.Start(port);
        Console.Out.WriteLine("server on port " + player.Port);
        string line;
        while (!player.Quit && (line = Console.In.ReadLine()) != null)
        {
            Console.Out.Write(player.Execute(line));
            Console.Out.Flush();
        }
        player.Stop();
    }
}
