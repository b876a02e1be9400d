/*
 * Downloads the game info file to a temporary local file on a worker thread, retrying every second
 * until it succeeds, while a blinking notice is shown. The worker sets succeed when done. Update
 * on the main thread then reads the file, saves and deserializes the game data, runs LoginAction
 * and destroys the panel. Create attaches the panel to the current page and sets the URL through
 * init.
 */
using System.IO;
using System.Threading;
using UnityEngine;

public class UpdateGameInfoPanel : MyPanelBase
{
    /// <summary>
    /// Static callback run after the new game data has been loaded, if one is set.
    /// </summary>
    public static System.Action LoginAction;

    string url;
    Thread myThread;
    SpriteText infoText;

    /// <summary>
    /// The worker thread writes succeed and Update polls it; error is used only inside the worker's
    /// retry loop.
    /// </summary>
    bool succeed;
    bool error;

    float delta;

    public void init(string url)
    {
        this.url = url;

        // Rewrites the download URL to use whichever of the two hosts the server URL contains, so
        // the file comes from that same host. Other server URLs leave it unchanged.
        if (ServerURL.instance.Url.Contains("192.168.0.221"))
        {
            this.url = url.Replace("203.0.113.10", "192.168.0.221");
        }
        else if (ServerURL.instance.Url.Contains("203.0.113.10"))
        {
            this.url = url.Replace("192.168.0.221", "203.0.113.10");
        }
    }


    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.9f);
        infoText = ComUICtrl.CreatText(gameObject, new Vector3(0, -20, -300), "info", MLString.UpdateGameInfo,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        infoText.gameObject.AddComponent<BlinkSprite>();

        delta = 0;
        error = false;
        succeed = false;

        myThread = new Thread(DoGameInfoUpdateWork);
        myThread.Start();
    }

    protected override void Update()
    {
        base.Update();

        delta += Time.deltaTime;
        // Polled every frame until the worker finishes; the file is read here on the main thread
        // rather than in the worker.
        if (succeed)
        {
            string temppath = LPK_Manager.ExtDataLocalPath + @"temp.tmp";
            using (BinaryReader readStream = new BinaryReader(File.OpenRead(temppath)))
            {
                int lon = (int)readStream.BaseStream.Length;
                byte[] buff = readStream.ReadBytes(lon);

                SerializeGameData.saveGameInfoBuff(buff);
            }
            AppActions.Fun_deserializeGameData();

            if (LoginAction != null)
            {
                LoginAction();
            }

            DestroySelf();
        }
    }


    public void DoGameInfoUpdateWork()
    {
        string tempPath = LPK_Manager.ExtDataLocalPath + @"temp.tmp";


        // There is no retry limit: the loop ends only when a download returns true without
        // throwing.
        while (true)
        {
            // After a failed attempt, the loop waits one second before trying again.
            if (error)
            {
                Thread.Sleep(1000);
                error = false;
            }
            try
            {
                MyDebug.Log(url);

                if (!ExtDataUp.DownloadFileToLocalFile(url, string.Empty, tempPath, null))
                {
                    error = true;
                    // Continue goes back to the top of the loop, where the one-second wait runs.
                    continue;
                }
            }
            catch (System.Exception e)
            {
                MyDebug.LogError(e.ToString());
                error = true;
            }

            if (!error)
            {
                break;
            }
        }


        succeed = true;
    }

    public static void Create(string url)
    {
        PageBase curPage = PagesRoot.instance.CurPage;
        MyDebug.Log("UpdateGameInfoPanel attach to " + curPage);
        UpdateGameInfoPanel panel = MyPanelBase.CreatePanel<UpdateGameInfoPanel>(curPage.transform, new Vector3(0, 0, -50));
        // init sets url right after the panel is created, and the worker started in Start
        // downloads from it.
        panel.init(url);
    }
}
