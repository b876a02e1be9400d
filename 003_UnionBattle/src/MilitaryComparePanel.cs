/*
 * Shows a pop-up that compares the attacking and defending sides of a BattleInfo. SetData must be
 * called before Start, which reads the stored battle to build the backdrop, one scroll list of
 * cards per side, a header with both players' names and levels plus a two-color bar, and a return
 * button wired to DestroySelf. SetList returns each side's HP + Attack + Defense total, and
 * CreateTop turns the two totals into the bar's split. Clicking an item rebuilds its whole list,
 * and battleCardInfo and isOpen record which card is expanded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class MilitaryComparePanel : MyPanelBase
{
    BattleInfo fightResult;
    List<ImageButton> cardEquipInfoBtn = new List<ImageButton>();
    string kuang_Path = "CommonBg/gonggongkuang_2";
    /// <summary>
    /// Holds the last card whose equipment view was opened. It is an instance field, so both lists'
    /// click handlers share it.
    /// </summary>
    BattleCardInfo battleCardInfo;
    /// <summary>
    /// Stays true while battleCardInfo is shown expanded; a second click on that same card clears
    /// it.
    /// </summary>
    bool isOpen;
    public MilitaryComparePanel()
    {
    }

    public void SetData(BattleInfo fightResult)
    {
        this.fightResult = fightResult;
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, 1f), 0.3f);
        Goblin kuang = Goblin.CreateSimple(transform, Vector3.zero, kuang_Path, null, GBE_Anchor.MiddleCenter);
        Vector2 pointA = new Vector2(-100f, kuang.transform.localPosition.y + 42);
        Vector2 pointB = new Vector2(100f, kuang.transform.localPosition.y - 50f);
        float topPos = pointA.y;
        float bottomPos = pointB.y;
        // Both hole calls take the same pointA and pointB, so moving the region means changing it
        // for both layers.
        ComUICtrl.DigSizeHole(gameObject, kuang_Path, new Vector3(0, 0, -21), new Rect(0, 0, 624f, 679f), pointA, pointB, true, true, true, true, 0.5f, false);
        ComUICtrl.DigSizeHole(gameObject, "QiangHua/bg", new Vector3(0, 0, -19), new Rect(0, 0, 640, 960), pointA, pointB, true, true, true, true, 0f, true);
        Vector2 viewArea = new Vector2(66, 92);
        // The attack list sits at x -31 and the defense list at x 31; each call returns its side's
        // stat total for the bar.
        int attackCount = SetList(fightResult.attackCards, new Vector3(-31, -4.886079f, -2f), viewArea);
        int defenseCount = SetList(fightResult.defenseCards, new Vector3(31f, -4.886079f, -2f), viewArea);
        CreateTop(attackCount, defenseCount);
        CreateBottom();
    }

    void CreateTop(int mine, int enemy)
    {
        SpriteText title = ComUICtrl.CreatText(gameObject, new Vector3(0, 66f, -30f), "Title", MLString.COMPARE, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 120f);
        if (GameConfig.Language == LanguageType.TH)
        {
            title.SetLineSpacing(0.6f);
        }
        Goblin myName = Goblin.Create(transform, "NameBG", new Vector3(-31, 54.5f, -30f), gbd_CommonBg.biaoti_bg2);
        // The attacker's name gets the MLString.COMMON_BlUE prefix and the defender's gets
        // COMMON_RED, matching the blue and red halves of the bar built below.
        SpriteText mySpriteText = ComUICtrl.CreatText(myName.gameObject, new Vector3(0, 0.5f, -1), "MyName", MLString.COMMON_BlUE + fightResult.attackPlayer.NickName, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        CreateText(mySpriteText.gameObject, MLString.COMMON_BlUE + MLString.DENG_JI + ":" + fightResult.attackPlayer.Level, new Vector3(-16.45886f, -7.81913f));
        Goblin oppoentName = Goblin.Create(transform, "NameBG", new Vector3(31f, 54.5f, -30f), gbd_CommonBg.biaoti_bg2);
        SpriteText oppoentSpriteText = ComUICtrl.CreatText(oppoentName.gameObject, new Vector3(0, 0.5f, -1), "EnemyName", MLString.COMMON_RED + fightResult.defensePlayer.NickName, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        CreateText(oppoentSpriteText.gameObject, MLString.COMMON_RED + MLString.DENG_JI + ":" + fightResult.defensePlayer.Level, new Vector3(16.45886f, -7.81913f));
        GameObject compareObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 53.0085f, -30f), "Compare");
        // The float cast avoids integer division: totals of 300 and 100 give 0.75, not 0.
        CreateMilitaryBar(compareObj.transform, (float)mine / (mine + enemy), new Vector3(0, -6.660797f, -1f));
    }

    GameObject CreateMilitaryBar(Transform parent, float percent, Vector3 pos)
    {
        MyDebug.Log("percent : " + percent);
        GameObject gameObject = new GameObject("MilitaryCompareBar");
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = pos;
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localRotation = Quaternion.identity;

        // The value is truncated, not rounded: 0.756 gives 75, and the red label shows 100 - 75 =
        // 25, so the two labels add to 100.
        int perInt = (int)(percent * 100.0f);

        string picPath = "CommonBg/ProgressBar_Full_";
        AsyncTextureSprite blue = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, picPath + "blue");
        AsyncTextureSprite red = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, picPath + "red");
        Rect rect = blue.SrcTexRect;
        float width = rect.width * percent;
        blue.SetRect(new Rect(rect.x, rect.y, width, rect.height));
        // Only the blue texture's rectangle is measured. Red is cropped to start where the blue
        // crop ends and takes the remaining width.
        red.SetRect(new Rect(rect.x + rect.width * percent, rect.y, rect.width - width, rect.height));
        // With width 200 and percent 0.75, blue (150 wide) moves left by 25 and red (50 wide)
        // moves right by 75. Their centers end up 100 apart, which is half of 150 plus half of 50,
        // so the two pieces meet end to end.
        blue.transform.localPosition += ComUICtrl.screenPos2WorldPos(new Vector3(-((rect.width - width) / 2), 0f));
        red.transform.localPosition += ComUICtrl.screenPos2WorldPos(new Vector3(width / 2, 0f));

        ComUICtrl.CreatText(blue.gameObject, Vector3.back, "MyPercent", MLString.COMMON_YELLOW + perInt + MLString.PERCENT, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(red.gameObject, Vector3.back, "EnemyPercent", MLString.COMMON_YELLOW + (100 - perInt) + MLString.PERCENT, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);

        return gameObject;
    }

    void CreateBottom()
    {
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -60.87433f, -45f), DestroySelf, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }

    int SetList(Dictionary<int, BattleCardInfo> cards, Vector3 pos, Vector2 viewArea)
    {
        int count = 0;
        UIScrollList scrollList = ComUICtrl.CreateScrollList(gameObject, pos, "Player", viewArea, false, UIScrollList.ORIENTATION.UP_TO_DOWN, 3f);
        Goblin textBg = Goblin.CreateSimple(scrollList.transform, gbd_CommonBg.TextBg_59x508, new Rect(0, 0, 300, 450), "TextBg", GBE_Anchor.MiddleCenter);
        textBg.transform.localPosition = new Vector3(0f, 0.55f, 0f);
        // The dictionary values are copied into a list so the click handler can walk them by
        // position when it rebuilds the list.
        List<BattleCardInfo> battleList = new List<BattleCardInfo>();
        foreach (KeyValuePair<int, BattleCardInfo> battle in cards)
        {
            battleList.Add(battle.Value);
        }

        int index = -1;
        for (int i = 0; i < battleList.Count; i++)
        {
            BattleCardInfo battleCard = battleList[i];
            GameObject battleObj = new GameObject(string.Empty + battleCard.ID);
            CompareItem item = battleObj.AddComponent<CompareItem>();
            // The variable is set to null first so the lambda can pass itself to the items it
            // recreates; a lambda cannot use its own variable within the same declaration.
            Action<BattleCardInfo> equipBtnAction = null;
            equipBtnAction = (BattleCardInfo battleCard2) =>
            {
                // The scroll offset is saved before clearing and restored after refilling, so the
                // view does not jump on each click.
                float scrollY = scrollList.ScrollPosition;
                scrollList.ClearList(true);
                for (int j = 0; j < battleList.Count; j++)
                {
                    index = (index != j) ? j : (-1);
                    BattleCardInfo battleCard3 = battleList[j];
                    GameObject battleObj2 = new GameObject(string.Empty + battleCard3.ID);
                    CompareItem item2 = battleObj2.AddComponent<CompareItem>();
                    item2.SetData(battleCard3, equipBtnAction);
                    // Only the clicked card changes. If it is the card already expanded, it is
                    // redrawn collapsed; otherwise it is drawn with its equipment and becomes the
                    // open card. Every other item is a fresh CompareItem without equipment, so
                    // clicking A then B collapses A and opens B, and clicking A twice opens it and
                    // then closes it.
                    if (battleCard3.ID == battleCard2.ID)
                    {
                        if (battleCardInfo != null && battleCardInfo.ID == battleCard3.ID && isOpen)
                        {
                            isOpen = false;
                        }
                        else
                        {
                            item2.EquipImage(true);
                            battleCard2 = battleCard3;
                            battleCardInfo = battleCard3;
                            isOpen = true;
                        }
                    }
                    scrollList.AddItem(item2);
                }
                scrollList.ScrollListTo(scrollY);
            };
            item.SetData(battleCard, equipBtnAction);
            scrollList.AddItem(item);
            // A side's total is the plain sum of HP, Attack and Defense over its cards; for
            // example, one card with 100, 30 and 20 adds 150.
            count += battleCard.HP;
            count += battleCard.Attack;
            count += battleCard.Defense;
        }
        return count;
    }

    SpriteText CreateText(GameObject parent, string textInfo, Vector3 pos)
    {
        SpriteText armyTitle_text = ComUICtrl.CreatText(parent, pos, "Text", textInfo, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        // The underline sits 2 units below the text's lower edge and is stretched in x by the
        // text's measured width, so longer labels get longer lines.
        Goblin gobLine1 = Goblin.CreateSimple(armyTitle_text.transform, new Vector3(0f, -armyTitle_text.boundary.y / 2 - 2f), "CommonBtnUI/BaiXian", null, GBE_Anchor.MiddleCenter);
        gobLine1.transform.localScale = new Vector3(armyTitle_text.boundary.x * UIManager.ScreenPos2LocalPos / 300f, 0.5f, 1);
        return armyTitle_text;
    }
}
