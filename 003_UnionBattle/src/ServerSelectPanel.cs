/*
 * Builds the server-choice popup: a frame showing the current server on top and every server from
 * ExtDataUp.GameServerList below, two per scroll row. Clicking any button points ServerURL at that
 * server, records it as the selected one, relabels the external select button and closes the
 * popup. SelectBtn must be set before any button is clicked, because the click handler writes to
 * it.
 */
using UnityEngine;

public class ServerSelectPanel : MyPanelBase
{
    private TexButton selectBtn;
    /// <summary>
    /// Top-left and bottom-right corners of the frame's inner area in world units; they size and
    /// place the scroll list.
    /// </summary>
    private Vector2 tl;
    private Vector2 br;

    public TexButton SelectBtn
    {
        set { selectBtn = value; }
    }

    public override void Start()
    {
        base.Start();
        var account_bg = Goblin.CreateSimple(transform, gbd_JiuGongGe.AccountKuang, new Rect(0, 0, 475, 413), "Kuang");
        account_bg.transform.localPosition = new Vector3(0, 20, 1);
        var text_bg = Goblin.CreateSimple(account_bg.transform, gbd_JiuGongGe.TextBg, new Rect(0, 0, 414, 260), "ShouYe/kuang_1");
        text_bg.transform.localPosition = new Vector3(0, -13.4f, GoblinUtils.GetNextLayerZ());

        ComUICtrl.CreatText(account_bg.gameObject, new Vector3(-28, 28, GoblinUtils.GetNextLayerZ()), "ZuiJin", MLString.ZUI_JIN_DENG_LU);

        var nowServerPosX = 22.05864f;

        CreateBtn(gameObject, ExtDataUp.curGameServer, new Vector3(nowServerPosX, 47.5f, GoblinUtils.GetNextLayerZ()));

        // Half the frame's pixel size is converted with kPixelToWorld and pulled inward by fixed
        // margins; the list is br.x - tl.x wide and tl.y - br.y - 14 high.
        tl = new Vector2(account_bg.transform.localPosition.x - account_bg.SizeRect.width * Goblin.kPixelToWorld / 2 + 15,
            account_bg.transform.localPosition.y + account_bg.SizeRect.height * Goblin.kPixelToWorld / 2 - 50);
        br = new Vector2(account_bg.transform.localPosition.x + account_bg.SizeRect.width * Goblin.kPixelToWorld / 2 - 14,
            account_bg.transform.localPosition.y - account_bg.SizeRect.height * Goblin.kPixelToWorld / 2 + 35);
        UIScrollList scrollList = ComUICtrl.CreateScrollList(gameObject,
          new Vector3(0, (tl.y + br.y) / 2 + 15f, GoblinUtils.GetNextLayerZ()), "BtnList",
            new Vector2(br.x - tl.x, tl.y - br.y - 14), false, UIScrollList.ORIENTATION.VERTICAL, 2);

        for (int j = 0; j < ExtDataUp.GameServerList.Length; j++)
        {
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            // The sign flip alternates columns. Starting from the positive offset used for the
            // current server, each row's first button lands at -22.05864 and its second at
            // +22.05864, so every row starts on the left.
            CreateBtn(item.gameObject, ExtDataUp.GameServerList[j], new Vector3(nowServerPosX = nowServerPosX * -1, 0));

            if (j < ExtDataUp.GameServerList.Length - 1)
            {
                // Takes a second server into the same row; with an odd count, the last row holds a
                // single button.
                j++;
                CreateBtn(item.gameObject, ExtDataUp.GameServerList[j], new Vector3(nowServerPosX = nowServerPosX * -1, 0));
            }


            scrollList.AddItem(item.gameObject);
        }
    }

    private void CreateBtn(GameObject parent, ExtDataUp.GameServerInfo gameServer, Vector3 pos)
    {
        var btn = ComUICtrl.CreateTexButton(parent, pos, () =>
        {
            ServerURL.instance.Url = gameServer.baseUrl;
            ExtDataUp.nowSelectedServer = gameServer;
            selectBtn.spriteText.Text = gameServer.Name;
            // Replaces the first Goblin found on or under the select button with the chosen
            // server's type icon.
            var icon = selectBtn.gameObject.GetComponentInChildren<Goblin>();
            if (icon)
            {
                GameObject.Destroy(icon.gameObject);
            }
            Goblin.CreateSimple(selectBtn.transform, new Vector3(11, 8.349136f, -0.1f), "Server/type_" + ExtDataUp.nowSelectedServer.type, null, GBE_Anchor.MiddleCenter);
            GameObject.Destroy(this.gameObject);

        }, gameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        ComUICtrl.CreateAsyncTextureSprite(btn.gameObject, new Vector3(11, 7f, -2), "Server/type_" + gameServer.type);
    }

}
