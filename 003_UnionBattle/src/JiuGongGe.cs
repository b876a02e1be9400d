/*
 * Holds the 3×3 formation grid as nine JiuGongGeCard panels in an array indexed by slot. Awake
 * lays out the slots, backgrounds and row labels, and Start puts cards in slots from
 * UserInfo.Formation. OnInput turns press, drag and release into a swap of two array entries.
 * endDrag animates every card to its slot's position and reports the new arrangement through the
 * owner's setBingFaXiaoGuo callback. Each card keeps its own CardIndex, which getResultIndexs
 * inverts into a card-to-slot map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//一个九宫格
public class JiuGongGe : MyPanelBase
{
    /// <summary>
    /// Grid size in local units, taken from a 512×350 pixel area; each slot is one third of it in
    /// each direction.
    /// </summary>
    private float allWidth;//九宫格整体范围
    private float allHeight;
    /// <summary>
    /// Slot i is column i%3 and row i/3. Row 0 is the top row, with positive y.
    /// </summary>
    private JiuGongGeCard[] grids = new JiuGongGeCard[9];
    /// <summary>
    /// -1 while no drag is active; otherwise the slot whose card follows the pointer.
    /// </summary>
    private int curDragCardIndex = -1;
    /// <summary>
    /// Starts at -1, so the first selection is always reported.
    /// </summary>
    private int lastSelectGirdIdx = -1;
    private Action<int> lastSelectCardAction;
    AsyncTextureSprite dragBG;

    Action<Dictionary<int, OneCardInfo>, string> setBingFaXiaoGuo;
    public JiuGongGe()
    {

    }
    public void init(Action<int> lastSelectCardAction, Action<Dictionary<int, OneCardInfo>, string> setBingFaXiaoGuo)
    {
        this.lastSelectCardAction = lastSelectCardAction;

        this.setBingFaXiaoGuo = setBingFaXiaoGuo;
    }

    /// <summary>
    /// 获取玩家的布阵
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, OneCardInfo> GetGridsInfo()
    {
        // A new dictionary with keys 0..8, one per slot; a value may be null for an empty slot,
        // and the lineup checkers skip null entries.
        Dictionary<int, OneCardInfo> GridsInfo = new Dictionary<int, OneCardInfo>();
        for (int i = 0; i < grids.Length; i++)
        {
            GridsInfo.Add(i, grids[i].CardInfo);
        }
        return GridsInfo;
    }

    void Awake()
    {
        allWidth = 512 / UIManager.ScreenPos2LocalPos;
        allHeight = 350 / UIManager.ScreenPos2LocalPos;
        dragBG = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, "comm/JiuGongGe_PosSelect", null);
        dragBG.Hide(true);
        // The collider covers the whole grid, so presses between cards still reach OnInput.
        gameObject.AddComponent<BoxCollider>().size = new Vector3(133, 85, 1);
        for (int j = 0; j < 3; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                int cardIndex = j * 3 + i;
                Vector3 pos = getPosByCardIndex(cardIndex);
                JiuGongGeCard card = CreatePanel<JiuGongGeCard>(transform, pos);
                grids[cardIndex] = card;
            
                AsyncTextureSprite bg = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos + Vector3.forward, "comm/JiuGongGe_Pos", null);
                bg.transform.localScale = Vector3.one * getScaleByCardIndex(cardIndex);
             }
            // Each row label sits at a fixed x left of the grid and is then shifted right by half
            // its width, so its left edge is at that x.
            Vector3 posL = getPosByCardIndex(j * 3);
            posL.x = -320 / UIManager.ScreenPos2LocalPos;
            AsyncTextureSprite bgL = ComUICtrl.CreateAsyncTextureSprite(gameObject, posL, "WenZi/ArmyLine_" + j, null);
            bgL.transform.Translate(Vector3.right * bgL.width / 2);
        }
    }

    public override void Start()
    {
        base.Start();
        // Each Formation entry's key is given to the card in the slot named by its value. An entry
        // whose key is 0 makes that slot the selected one. endDrag then lays the cards out and
        // sends the first summary.
        foreach (var item in GameDataMng.UserInfo.Formation)
        {
            int cardId = item.Key;
            int cardIndex = item.Value;
            grids[cardIndex].setCardIndex(cardId);
            if (cardId == 0)
            {
                setLastSelectCardID(cardIndex);
            }
        }
        endDrag();
    }

    //获得九宫格排版后的索引结果
    public int[] getResultIndexs()
    {
        // arr[card.CardIndex] = slot. For example, if the card with CardIndex 2 now sits in slot
        // 5, then arr[2] is 5. This relies on the CardIndex values being 0..8 with no repeats.
        int[] arr = new int[grids.Length];
        for (int i = 0; i < grids.Length; i++)
        {
            arr[grids[i].CardIndex] = i;
        }
        return arr;
    }

    //根据坐标取得九宫格上的武将索引((0,0)是中心)
    private int getCardIndxByPos(Vector3 pos)
    {
        // Thresholds are half a cell from the centre. With allWidth 120, a cell is 40 wide: x 25
        // gives column 2, x 0 gives column 1 and x -30 gives column 0. Points outside the grid
        // clamp to the edge column or row.
        int indexOnX = 0, indexOnY = 0;
        if (pos.x > allWidth / 3 / 2)
        {
            indexOnX = 2;
        }
        else if (pos.x > -allWidth / 3 / 2)
        {
            indexOnX = 1;
        }

        if (pos.y < -allHeight / 3 / 2)
        {
            indexOnY = 2;
        }
        else if (pos.y < allHeight / 3 / 2)
        {
            indexOnY = 1;
        }
        return indexOnY * 3 + indexOnX;
    }

    //根据索引获取武将在九宫格上的坐标((0,0)是中心)
    private Vector3 getPosByCardIndex(int idx)
    {
        // x is (column-1) times the cell width and y is -(row-1) times the cell height, so slot 0
        // is at (-w/3, h/3) and slot 4 at the origin. The scale factor is 1 for every slot.
        float x = (idx % 3 - 1) * allWidth / 3;
        
        float fScale = getScaleByCardIndex(idx);
        x *= fScale;

        float y = -(idx / 3 - 1) * allHeight / 3;

        return new Vector3(x, y, -4);
    }

    private float getScaleByCardIndex(int idx)
    {
        return 1.0f;
    }

    public override void OnInput(POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.DRAG:
                if (curDragCardIndex >= 0)//有拖拽行为
                {
                    // The card is placed at its home slot plus the pointer's world-space movement
                    // since the press, with a further 10-unit offset along negative z.
                    grids[curDragCardIndex].transform.localPosition = getPosByCardIndex(curDragCardIndex)
                        +(UnityEngine.Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos) - UnityEngine.Camera.mainCamera.ScreenToWorldPoint(ptr.origPos))
                        + Vector3.back * 10;
                    dragBG.Hide(false);

                    //排版效果
                    int idx = getCardIndxByPos(UnityEngine.Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos) - transform.position);
                    dragBG.transform.localPosition = getPosByCardIndex(idx) + Vector3.back * 2;
                    dragBG.transform.localScale = Vector3.one * getScaleByCardIndex(idx);
                }
                break;
            case POINTER_INFO.INPUT_EVENT.PRESS:
                // Only an occupied slot starts a drag. All cards are stopped and snapped to their
                // slots first, so an unfinished move animation cannot leave a card between slots.
                int gridIndx = getCardIndxByPos(UnityEngine.Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos) - transform.position);
                if (grids[gridIndx].CardInfo != null)
                {
                    for (int d = 0; d < grids.Length; d++)
                    {
                        grids[d].stopMove();
                        grids[d].transform.localPosition = getPosByCardIndex(d);
                    }
                    curDragCardIndex = gridIndx;
                    setLastSelectCardID(gridIndx);
                }
                break;
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.TAP:
                if (curDragCardIndex >= 0)//有拖拽行为
                {
                    dragBG.Hide(false);
                    // The dragged entry swaps with the entry of the slot under the pointer;
                    // releasing over the start slot swaps it with itself. For example, a drag from
                    // 0 to 4 exchanges grids[0] and grids[4], and endDrag then animates both to
                    // their new slots.
                    int i = getCardIndxByPos(UnityEngine.Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos) - transform.position);
                    JiuGongGeCard gdd = grids[i];
                    grids[i] = grids[curDragCardIndex];
                    grids[curDragCardIndex] = gdd;
                    endDrag();
                    curDragCardIndex = -1;

                }
                break;
            // Leaving or releasing outside the panel cancels the drag: nothing is swapped, and
            // endDrag sends the card back to its slot.
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                if (curDragCardIndex >= 0)//有拖拽行为
                {
                    endDrag();
                    curDragCardIndex = -1;

                }
                break;
        }
    }

    private void setLastSelectCardID(int selectGirdIdx)
    {
        // The owner is notified only when the selected slot changes, and receives that slot's
        // CardID.
        if (lastSelectGirdIdx != selectGirdIdx)
        {
            lastSelectGirdIdx = selectGirdIdx;
            lastSelectCardAction(grids[selectGirdIdx].CardID);
        }
    }

    private void endDrag()
    {
        for (int i = 0; i < grids.Length; i++)
        {
            // moveTo receives the offset from the card's current position to its slot position and
            // a 0.5 duration. The scale is reset to the slot's value.
            grids[i].moveTo(getPosByCardIndex(i) - grids[i].transform.localPosition, 0.5f);
            grids[i].transform.localScale = Vector3.one * getScaleByCardIndex(i);
        }

        if (setBingFaXiaoGuo != null)
        {
            // Recounts the effects met by the new arrangement and hands the owner the grid
            // together with the formatted count text.
            string bingFaXiaoGuoJiaCheng1 = string.Format(MLString.BING_FA_SHU, FormationPage.FenXiZhenXing(GetGridsInfo())[bingFaZhuangTaiType.YiDaCheng].Count);

            setBingFaXiaoGuo(GetGridsInfo(), bingFaXiaoGuoJiaCheng1);
        }
        if (!dragBG.IsHidden())
        {
            dragBG.Hide(true);
        }
    }

}
