/*
 * Displays a card portrait with its skill names, which appear one at a time in a scroll list while
 * the panel slides horizontally to x = 0. Init must run before Start, which asserts that the name
 * list is not empty. Setting up to true puts the portrait on the right and the list on the left,
 * and starts the panel at (-100, 50) instead of (100, -50).
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillEffPanel : MyPanelBase
{
    private int orgCardID;

    private List<string> skillNames;

    private bool up;

    public SkillEffPanel()
    {
    }

    public override void Start()
    {
        base.Start();
        MyDebug.Assert(skillNames.Count != 0, "skillNames.Count !");
        ComUICtrl.CreateAsyncTextureSprite(
            gameObject,
            Vector3.zero,
            "BattlePage/skill_bg")
            .setColor(Color.white, 0.2f);
        AsyncTextureSprite asyncTextureSprite = ComUICtrl.CreateAsyncTextureSprite(
            gameObject,
            new Vector3((float)((!this.up) ? -35 : 35), 12f, -1f),
            "Cards/" + GameDataMng.GameInfo.CardAllInfo[this.orgCardID].Image,
            null);
        asyncTextureSprite.transform.localScale = Vector3.one * 1.4f;
        asyncTextureSprite.setColor(Color.white, 0.2f);
        createSkillList();

        // The start offset set here is what Update later eases toward zero in x.
        transform.localPosition = new Vector3(up ? -100f : 100f, up ? 50f : -50f, -40f);
    }

    public void Init(int orgCardID, List<string> skillNames, bool up)
    {
        this.orgCardID = orgCardID;
        this.skillNames = skillNames;
        this.up = up;
    }

    protected override void Update()
    {
        base.Update();
        // Each frame x shrinks by 20%: 100, 80, 64 and so on, until on the 21st frame it drops
        // below 1 (about 0.92) and is snapped to 0. y stays at ±50.
        if (transform.localPosition.x != 0f)
        {
            Vector3 localPosition = transform.localPosition;
            localPosition.x *= 0.8f;
            if (Mathf.Abs(localPosition.x) < 1f)
            {
                localPosition.x = 0f;
            }
            transform.localPosition = localPosition;
        }
    }

    private void createSkillList()
    {
        UIScrollList list = ComUICtrl.CreateScrollList(gameObject, new Vector3(up ? -30 : 30, -9f, -2f),
            "skillNames",
            new Vector2(70f, 25f),
            false,
            UIScrollList.ORIENTATION.UP_TO_DOWN);

        int num = 0;

        foreach (string item in skillNames)
        {
            string tempStr = item;
            // The names are queued with delays of 0.2, 0.7, 1.2 and so on, and each closure keeps
            // its own copy of its string.
            addTimerAction(0.2f + num * 0.5f, () =>
            {
                GameObject gameObject = new GameObject();
                gameObject.AddComponent<UIListItemContainer>();
                ComUICtrl.CreatText(gameObject, Vector3.zero, tempStr, tempStr, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
                list.AddItem(gameObject);
                list.ScrollListTo(1);
            });
            num++;
        }
    }
}
