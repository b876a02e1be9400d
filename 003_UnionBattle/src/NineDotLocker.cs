/*
 * Runs a nine-dot pattern lock panel: Start lays out a 3x3 grid of NineDotDot children, optionally
 * shuffles which digit each dot shows, and picks a random four-digit answer that is shown to the
 * player. OnInput follows one gesture: PRESS or the first DRAG over a dot starts it, and each DRAG
 * onto an adjacent unused dot appends that dot's digit to myAnswer, lays a fixed segment under
 * lineRoot and points the previous dot's arrow, while a rubber-band line follows the finger from
 * prevDot. TAP, RELEASE, MOVE_OFF and RELEASE_OFF call reset, which clears the drawing and calls
 * SucAction when myAnswer equals answer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class NineDotLocker : MyPanelBase 
{
    bool debug;
    public System.Action SucAction;

    /// <summary>
    /// Indexed by grid slot, not by digit: slot i sits in column i % 3 and row i / 3 counted from
    /// the bottom, so slot 0 is bottom-left and slot 8 top-right.
    /// </summary>
    NineDotDot[] dots = new NineDotDot[9];
    Goblin line;

    float basePosX = 0;
    float basePosY = -7;
    float disX = 33;
    float disY = 33;

    /// <summary>
    /// Hit radius around each dot centre; dots are 33 apart and two radii make 30, so at most one
    /// dot can match a point.
    /// </summary>
    float radius = 15;

    /// <summary>
    /// Slot of the last dot joined in the current gesture, or -1 when none.
    /// </summary>
    int prevDot = -1;

    string answer = string.Empty;
    string myAnswer = string.Empty;

    /// <summary>
    /// True once a gesture has been reset; PRESS clears it, so only the first end event after a
    /// press does the reset work.
    /// </summary>
    bool bReset = true;

    GameObject lineRoot;




    SpriteText txtAnwser;

    /// <summary>
    /// dirArray[from, to] is the direction from one slot to another, None for the slot itself and
    /// for any pair that are not direct neighbours, diagonals included; row 0, for example, gives
    /// Right to slot 1, Top to slot 3 and TopRight to slot 4.
    /// </summary>
    NineDotDir[,] dirArray = new NineDotDir[9, 9] 
    {
      /*0*/{ NineDotDir.None, NineDotDir.Right, NineDotDir.None, NineDotDir.Top, NineDotDir.TopRight, NineDotDir.None, NineDotDir.None, NineDotDir.None, NineDotDir.None }, 
      /*1*/{ NineDotDir.Left, NineDotDir.None, NineDotDir.Right, NineDotDir.TopLeft, NineDotDir.Top, NineDotDir.TopRight, NineDotDir.None, NineDotDir.None, NineDotDir.None }, 
    /*2*/{ NineDotDir.None, NineDotDir.Left, NineDotDir.None, NineDotDir.None, NineDotDir.TopLeft, NineDotDir.Top, NineDotDir.None, NineDotDir.None, NineDotDir.None }, 
      /*3*/{ NineDotDir.Bottom, NineDotDir.BottomRight, NineDotDir.None, NineDotDir.None, NineDotDir.Right, NineDotDir.None, NineDotDir.Top, NineDotDir.TopRight, NineDotDir.None }, 
      /*4*/{ NineDotDir.BottomLeft, NineDotDir.Bottom, NineDotDir.BottomRight, NineDotDir.Left, NineDotDir.None, NineDotDir.Right, NineDotDir.TopLeft, NineDotDir.Top, NineDotDir.TopRight }, 
      /*5*/{ NineDotDir.None, NineDotDir.BottomLeft, NineDotDir.Bottom, NineDotDir.None, NineDotDir.Left, NineDotDir.None, NineDotDir.None, NineDotDir.TopLeft, NineDotDir.Top }, 
      /*6*/{ NineDotDir.None, NineDotDir.None, NineDotDir.None, NineDotDir.Bottom, NineDotDir.BottomRight, NineDotDir.None, NineDotDir.None, NineDotDir.Right, NineDotDir.None }, 
      /*7*/{ NineDotDir.None, NineDotDir.None, NineDotDir.None, NineDotDir.BottomLeft, NineDotDir.Bottom, NineDotDir.BottomRight, NineDotDir.Left, NineDotDir.None, NineDotDir.Right }, 
    /*8*/{ NineDotDir.None, NineDotDir.None, NineDotDir.None, NineDotDir.None, NineDotDir.BottomLeft, NineDotDir.Bottom, NineDotDir.None, NineDotDir.Left, NineDotDir.None }, 
     };
      
      
    /// <summary>
    /// Digit shown on each slot; answer and myAnswer hold these digits, so input is compared by
    /// digit, not by slot index.
    /// </summary>
    int[] map = new int[]{1,2,3,4,5,6,7,8,9};
  
	// Use this for initialization
    public override void Start()
    {
        base.Start();

        debug = UnityEngine.Debug.isDebugBuild;

        BoxCollider box = gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(133, 160, 0);
        box.center = new Vector3(0, 0, -100);

        if (GameDataMng.UserInfo.IsRandom9Dot == 1)
        {
            // Swaps slot 8 - i with a random lower slot: the int overload excludes its upper
            // bound, so a runs from 0 to 7 - i; at i = 0, slot 8 trades with one of slots 0 to 7.
            for (int i = 0; i < 8; i++)
            {
                int a = Random.RandomRange(0, 8 - i);
                int t = map[8 - i];
                map[8 - i] = map[a];
                map[a] = t;
            }
        }

        for (int i = 0; i < 9; i++)
        {
            int x = i % 3;
            int y = i / 3;

            // For i = 0, x = 0 and y = 0, so the dot sits at (-33, -40); i = 4 lands at (0, -7)
            // and i = 8 at (33, 26).
            float posX = basePosX + disX * (x - 1);
            float posY = basePosY + disY * (y - 1);
            GameObject obj = new GameObject("dot" + (i + 1));
            obj.transform.parent = transform;
            obj.transform.localPosition = new Vector3(posX, posY, -10);
            dots[i] = obj.AddComponent<NineDotDot>();

            // The label shows map[i], so after shuffling a slot can carry a different digit each
            // time the panel starts.
            ComUICtrl.CreatText(gameObject, new Vector3(posX, posY, -15), string.Empty, map[i].ToString(), Color.black, FontSize.BIG);
        }

        createLineRoot();
        txtAnwser = ComUICtrl.CreatText(gameObject, new Vector3(0, 30, 0), "answer", string.Empty, Color.black, FontSize.None);

        answer = getRandomAnswer();

        Goblin ptal = Goblin.CreateSimple(transform, gbd_comm.TextBackCenter, new Rect(0, 0, 300, 50), "txtBG");
        ptal.transform.localPosition = new Vector3(0, 65, 0);

        ComUICtrl.CreateTextDJ(ptal.gameObject, new Vector3(0, 0, -1), "answer", string.Format(MLString.KaiQi_MiMa, answer), Color.white, FontSize.MID);

        ComUICtrl.CreatText(ptal.gameObject, new Vector3(0, -15, -1), "answer", MLString.KaiQi_Tip, Color.yellow, FontSize.MID);
    }

    /// <summary>
    /// 随机产生一组密码，长度为4
    /// </summary>
    /// <returns></returns>
    string getRandomAnswer()
    {
        // Builds the answer as a walk over four distinct slots in which each step goes to a
        // neighbour per dirArray, the same rule OnInput applies, so every answer can be drawn. The
        // start is Random.Range(0, 8), slots 0 to 7. slist is never empty: every slot has at least
        // three neighbours, and at most two of them are already used when the last step is chosen.
        string ret = string.Empty;
        List<int> isSelect = new List<int>();

        int startIndex = Random.Range(0, 8);
        isSelect.Add(startIndex);
        ret += map[startIndex].ToString();

        for (int i = 0; i < 3; i++)
        {
            Dictionary<int, int> slist = new Dictionary<int, int>();
            int index = 0;
            for (int j = 0; j < 9; j++)
            {
                if (!isSelect.Contains(j) && dirArray[startIndex, j] != NineDotDir.None)
                {
                    // slist maps 0, 1, 2, ... to candidate slots, so one Random.Range(0, index)
                    // draw picks a candidate uniformly.
                    slist.Add(index, j);
                    index++;
                }
            }

            startIndex = slist[Random.Range(0, index)];
            ret += map[startIndex].ToString();
            isSelect.Add(startIndex);
            slist.Clear();
        }

        return ret;
    }

    void createLineRoot()
    {
        lineRoot = new GameObject("lineroot");
        lineRoot.transform.parent = transform;
        lineRoot.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Logs, for each source slot, its dirArray row as a 3x3 picture with slots 6 to 8 on the top
    /// line and 0 to 2 on the bottom, matching the on-screen layout.
    /// </summary>
    void testDirArray()
    {
        StringBuilder builder = new StringBuilder();

        for (int i = 0; i < 9; i++)
        {
            printArrow(builder, dirArray[i,6]);
            printArrow(builder, dirArray[i, 7]);
            printArrow(builder, dirArray[i, 8]);
            builder.AppendLine();
            printArrow(builder, dirArray[i, 3]);
            printArrow(builder, dirArray[i, 4]);
            printArrow(builder, dirArray[i, 5]);
            builder.AppendLine();
            printArrow(builder, dirArray[i, 0]);
            printArrow(builder, dirArray[i, 1]);
            printArrow(builder, dirArray[i, 2]);
            builder.AppendLine();
            builder.AppendLine();
            builder.AppendLine();        
        }

        MyDebug.Log(builder);
    }

    void printArrow(StringBuilder sb, NineDotDir dir)
    {
        if (dir == NineDotDir.None)
            sb.Append("x");
        else if (dir == NineDotDir.BottomLeft)
            sb.Append("L");
        else if (dir == NineDotDir.Bottom)
            sb.Append("v");
        else if (dir == NineDotDir.BottomRight)
            sb.Append(".");
        else if (dir == NineDotDir.Left)
            sb.Append("<");
        else if (dir == NineDotDir.Right)
            sb.Append(">");
        else if (dir == NineDotDir.TopLeft)
            sb.Append("r");
        else if (dir == NineDotDir.Top)
            sb.Append("^");
        else if (dir == NineDotDir.TopRight)
            sb.Append("7");
    }

    void addNumber(int n)
    {
        myAnswer += map[n].ToString();

        // 如果密码明显已经错了，就通知所有格点
        if (!answer.StartsWith(myAnswer))
        {
            // Once the prefix fails, every later dot fails too, so this repeats for each further
            // dot and only re-applies the red textures.
            foreach (NineDotDot dot in dots)
                dot.SetWrong();
        }
    }

    public override void OnInput(POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.MOVE:
                break;
            case POINTER_INFO.INPUT_EVENT.DRAG:
                {
                    Vector3 pos = Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos);
                    if (debug)
                        MyDebug.Log("DRAG at " + pos);

                    // Only a dot other than the current one counts, so staying inside one dot's
                    // radius over many DRAG events adds it once.
                    int nID = getDotByPosition(pos);
                    if (nID != -1 && prevDot != nID)
                    {
                        if (prevDot != -1)
                        {
                            NineDotDir dir = dirArray[prevDot, nID];
                            // Contains serves as the repeat check because every digit is a single
                            // character.
                            string number = map[nID].ToString();
                            // 非法直线，和已输入过的数字，就不做反应
                            if (dir != NineDotDir.None && !myAnswer.Contains(number))
                            {
                                // drawLine(nID) must run before prevDot changes, since it draws
                                // from dots[prevDot] to the new dot.
                                drawLine(nID);
                                dots[prevDot].DirectTo(dir);

                                prevDot = nID;
                                dots[prevDot].Select();
                                
                                addNumber(prevDot);  // 记录数字
                            }
                        }
                        else
                        {
                            // A drag that began outside every dot starts the pattern at the first
                            // dot it reaches.
                            prevDot = nID;
                            addNumber(prevDot);  // 记录数字
                        }
                    }
                    if (prevDot != -1)
                    {
                        // Redrawn on every DRAG, including right after a dot is added, so the
                        // rubber band then starts at the new dot.
                        drawLine(pos);
                    }
                    break;
                }
            case POINTER_INFO.INPUT_EVENT.PRESS:
                bReset = false;
                Vector3 pressPoint = Camera.mainCamera.ScreenToWorldPoint(ptr.devicePos);
                if (debug)
                    MyDebug.Log("Press at " + pressPoint);
                int targetDotId = getDotByPosition(pressPoint);
                if (targetDotId != -1)
                {
                    prevDot = targetDotId;
                    addNumber(prevDot);  // 记录数字
                    dots[targetDotId].Select();
                }
                break;
            case POINTER_INFO.INPUT_EVENT.TAP:
            // bReset makes every end event after the first a no-op until the next PRESS.
            case POINTER_INFO.INPUT_EVENT.RELEASE:
                if (debug)
                    MyDebug.Log("RELEASE/TAP");
                // 复原线和格点
                reset();
                break;
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                if (debug)
                    MyDebug.Log("MOVE_OFF/RELEASE_OFF");
                reset();
                break;
        }
    }

    void LineActive(bool active)
    {
        if (active)
        {
            // Created on first use at the minimum length LineLength(0) = 39; drawLine then resizes
            // it.
            if (line == null)
            {
                line = Goblin.CreateSimple(transform, gbd_comm.LockLine, new Rect(0, 0, LineLength(0), 39), "LockLine");
                line.SetFadeInTime(0);
            }
        }
        else if (line != null)
        {
            GameObject.Destroy(line.gameObject);
        }
    }

    void drawLine(Vector3 touchPos)
    {
        NineDotDot dot = dots[prevDot];
        Vector3 pos = dot.transform.localPosition;

        // 求直线方向和长度
        Vector2 touch = new Vector2(touchPos.x, touchPos.y);
        Vector2 basePos = new Vector2(pos.x, pos.y);
        Vector2 dir = touch - basePos;
        // width and rad are the distance and angle from the dot to the touch; a touch 33 units
        // straight above the dot gives width 33 and rad π/2, so the line turns 90 degrees.
        float width = dir.magnitude;
        float rad = Mathf.Atan2(dir.y, dir.x);
        if (debug)
            MyDebug.Log("width: " + width + ", rad = " + rad);

        // 从格点到屏幕点击位置，绘制直线
        LineActive(true);

        line.transform.localPosition = (touch + basePos) / 2; // 线是透明的，直线底部在格点中心
        line.SetCellSizeRect(new Rect(0, 0, LineLength(width), 39));
        // Angles are zeroed first because Rotate adds to whatever rotation the line already has.
        line.transform.eulerAngles = Vector3.zero;
        line.transform.Rotate(0, 0, rad * Mathf.Rad2Deg);
    }

    float LineLength(float length)
    {
        // Scales the distance by UIManager.ScreenPos2LocalPos and adds 39, so a zero distance
        // still yields 39, the same as the cell height.
        return length * UIManager.ScreenPos2LocalPos + 39;
    }

    /// <summary>
    /// 通过格点，永久绘制直线
    /// </summary>
    /// <param name="dotId"></param>
    void drawLine(int dotId)
    {
        // Each joined pair gets its own segment under lineRoot, left-anchored at the previous dot
        // and stretched toward the new one; from slot 0 to slot 4 the difference is (33, 33), so
        // width is about 46.7, rad is π/4 (45 degrees) and the x scale width / 1.6 is about 29.2.
        Goblin lineAfter = Goblin.CreateSimple(lineRoot.transform, new Vector3(0, 0, 0), "blackwhite/white", null, GBE_Anchor.MiddleLeft);
        lineAfter.SetFadeInTime(0);

        // 直线方向和角度
        Vector3 prePos = dots[prevDot].transform.localPosition;
        Vector3 pos = dots[dotId].transform.localPosition;
        Vector2 preBase = new Vector2(prePos.x, prePos.y);
        Vector2 basePos = new Vector2(pos.x, pos.y);
        Vector2 dir = basePos - preBase;
        float width = dir.magnitude;
        float rad = Mathf.Atan2(dir.y, dir.x);

        lineAfter.transform.localPosition = preBase;
        lineAfter.transform.localScale = new Vector3(width / 1.6f, 4, 1);
        lineAfter.transform.eulerAngles = Vector3.zero;
        lineAfter.transform.Rotate(0, 0, rad * Mathf.Rad2Deg);
    }

    // 复原线和格点
    void reset()
    {
        if (debug)
            MyDebug.Log("Reset: " + bReset);
        if (bReset)
            return;
        // Destroying lineRoot removes every fixed segment of the gesture at once; the fresh root
        // collects the next gesture's segments.
        if (lineRoot != null)
            GameObject.Destroy(lineRoot);
        createLineRoot();

        // 把格点设默认图
        LineActive(false);
        prevDot = -1;
        for (int i = 0; i < 9; i++)
            dots[i].Reset();

        // 开锁成功
        if (answer == myAnswer)
            if (SucAction != null)
                SucAction();
        // Cleared only after the comparison above, which needs the finished input.
        myAnswer = string.Empty;

        bReset = true;
    }

    protected override void Update()
    {
        base.Update();

        txtAnwser.Text = myAnswer;
    }

    int getDotByPosition(Vector3 touchPos)
    {
        // Returns the first slot within radius of the point, comparing x and y only, or -1 if
        // none.
        int ret = -1;
        for (int i = 0; i < 9; i++)
        {
            Vector3 pos = dots[i].transform.localPosition;

            // 求直线方向和长度
            Vector2 touch = new Vector2(touchPos.x, touchPos.y);
            Vector2 basePos = new Vector2(pos.x, pos.y);
            float width = (touch - basePos).magnitude;
            if (width < radius)
            {
                ret = i;
                break;
            }
        }

        return ret;
    }
}
