/*
 * Moves one transport boat across the union transport screen: its x comes from the remaining
 * countdown, and its y, depth and scale come from a lane value. The three-argument Init stores the
 * car, the user data, the lane and the speed. The one-argument Init then builds the visuals on
 * first use through Start and realigns the timers, the fire animation and the position; the
 * CountdownTime setter and OnEnable both go through it. Clicking the boat either claims the
 * owner's click reward or opens a TransSelectTargetPanel with target data. When the countdown runs
 * out, the boat removes itself from the parent page and is destroyed.
 */
using System;
using UnityEngine;

public class TransTool : MonoBehaviour
{
    /// <summary>
    /// Lane bounds for _yPos. The 73-unit span between them is the divisor in GetScale.
    /// </summary>
    private const float YRangeMax = 35f;
    private const float YRangeMin = -38f;
    /// <summary>
    /// The track is 117 units wide. _speed is this width divided by the car's time, so the boat
    /// crosses it in car.Time seconds.
    /// </summary>
    private const float XRangeMax = 58.5f;
    private const float XRangeMin = -58.5f;
    private const float ScaleMax = 1f;
    private const float ScaleMin = 0.7f;
    private const string MainPath = "Union/Transport/";

    private float _speed;
    private YunLiangCar _car;
    private Goblin _horse;
    private TransUserInfo _transUserInfo;
    private bool _isMine;
    private bool _isMyUnion;
    private float _yPos;
    private UnionTransportPage _parent;
    private GameObject _wuGuiEffect;
    private TransTargetInfo _targetInfo;
    private TransSelectTargetPanel _targetPanel;
    private FadeInAndOut2 _qdEffect;
    private TextureAnimation _fireAdmine;
    private int _fireLevel;
    private bool _mStart;
    private GameObject _toolObj;
    private Goblin _clickIcon;
    /// <summary>
    /// _clickCountdownTimer gates the owner's click reward. _countdownTimer holds the remaining
    /// trip time that positions the boat.
    /// </summary>
    private CountdownTimer _clickCountdownTimer = new CountdownTimer();
    private CountdownTimer _countdownTimer = new CountdownTimer();

    public Action ExtrAction;

    public float ClickTime
    {
        set { _clickCountdownTimer.Seconds = value; }
    }

    public float YPos
    {
        set
        {
            // The incoming value is an offset from the lower bound, so 10 gives a _yPos of -28.
            // Before Start, only the value is stored, because _toolObj does not exist yet.
            _yPos = value + YRangeMin;
            if (_mStart)
            {
                var position = _toolObj.transform.localPosition;
                position.y = _yPos;
                position.z = GetDepth(_yPos);
                _toolObj.transform.localPosition = position;
                _toolObj.transform.localScale = GetScale(_yPos);
            }
        }
    }

    private UnionTransportPage Parent
    {
        // Looked up once from the page hierarchy, then cached.
        get { return _parent ?? (_parent = PageBase.GetParent<UnionTransportPage>(gameObject)); }
    }

    /// <summary>
    /// 是不是玩家自己的
    /// </summary>
    public bool IsMine
    {
        get { return _isMine; }
    }

    public bool IsMyUnion
    {
        get { return _isMyUnion; }
    }

    public bool IsEnemy
    {
        get { return _transUserInfo.FuChou == 1; }
    }

    public void SetWuGuiEffectActive()
    {
        // Gives WgbyAdd a positive value, so later Init calls, which show the effect only when
        // WgbyAdd > 0, keep it visible.
        if (_transUserInfo.WgbyAdd == 0)
        {
            _transUserInfo.WgbyAdd = 20;
        }

        if (_wuGuiEffect != null)
            _wuGuiEffect.SetActive(true);
    }

    private int FireLevel
    {
        set
        {
            // A level of 0 or an unchanged level skips the texture load. For example, level 2
            // loads Union/Transport/fire2/fire: the animation is created on first use and
            // restarted from the beginning afterwards.
            if (value != 0 && _fireLevel != value)
            {
                var path = string.Format("{0}fire{1}/fire", MainPath, value);

                if (_fireAdmine == null)
                {
                    _fireAdmine = ComUICtrl.CreateTexturesAnimation(_toolObj, new Vector3(0.6f, -0.9f, -0.3f), path, 10, 6);
                    _fireAdmine.transform.localScale = new Vector3(1.6f, 1.6f, 1);
                }
                else
                    _fireAdmine.ChangeTextureFromBegin(6, path);
            }
            // The level is stored even when it is 0, so going 2, then 0, then 2 reloads the
            // level-2 animation.
            _fireLevel = value;
        }
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    /// <value>The count down time.</value>
    public int CountdownTime
    {
        get
        {
            return (int)_countdownTimer.Seconds;
        }
        set
        {
            // Writes the new time into LessTime because Init reloads the timer from that field.
            // Init then moves the boat to match.
            _countdownTimer.Seconds = value;
            _transUserInfo.LessTime = value;
            Init(_transUserInfo);
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="car">Car.</param>
    /// <param name="transUserInfo">Trans user info.</param>
    /// <param name="yPos">初始化的y坐标-38 ~ 35</param>
    public void Init(YunLiangCar car, TransUserInfo transUserInfo, float yPos)
    {
        // This runs while _mStart is still false, so it only stores the lane.
        YPos = yPos;
        _car = car;
        _transUserInfo = transUserInfo;
        //如果是玩家自己的
        _isMine = GameDataMng.UserInfo.ID == transUserInfo.UserID;
        _isMyUnion = GameDataMng.UserInfo.Union.ID == transUserInfo.UnionID;

        // For example, a car.Time of 60 gives 1.95 units per second. Mathf.Max keeps a zero or
        // negative time from being used as the divisor.
        _speed = 117.0f / Mathf.Max(1, car.Time);
        _countdownTimer.Seconds = transUserInfo.LessTime;
        _clickCountdownTimer.Seconds = transUserInfo.ClickTime;
    }

    public void Init(TransUserInfo transUserInfo)
    {
        // _car and _transUserInfo are set together by the three-argument Init, which must run
        // first. Data for a different user is ignored.
        if (_car == null || _transUserInfo.UserID != transUserInfo.UserID) return;
        _transUserInfo = transUserInfo;
        // Start sets _mStart before its own closing call back into this method, so there is no
        // recursion.
        if (!_mStart)
        {
            Start();
        }

        _countdownTimer.Seconds = _transUserInfo.LessTime;
        _clickCountdownTimer.Seconds = transUserInfo.ClickTime;
        FireLevel = transUserInfo.BeQdNum;

        var position = _toolObj.transform.localPosition;
        // x runs from XRangeMin at full time to XRangeMax at zero. For example, a speed of 1.95
        // with 30 seconds left gives 58.5 − 58.5 = 0, the middle of the track.
        position.x = XRangeMax - _speed * CountdownTime;
        _toolObj.transform.localPosition = position;

        _wuGuiEffect.SetActive(transUserInfo.WgbyAdd > 0);
    }

    private void Start()
    {
        _mStart = true;
        // The position uses CountdownTime, which still holds the LessTime that the three-argument
        // Init loaded.
        _toolObj = ComUICtrl.CreateObj(gameObject, new Vector3(XRangeMax - _speed * CountdownTime, _yPos, GetDepth(_yPos)), "ToolObj", false);
        _toolObj.transform.localScale = GetScale(_yPos);
        _horse = Goblin.Create(_toolObj.transform, MainPath + _car.Image, Vector3.zero, gbd_Union.YunLiangShip2);
        _horse.SetCellTexture(MainPath + _car.Image, 1, 0, 0.5f);
        _qdEffect = _horse.gameObject.AddComponent<FadeInAndOut2>();
        _qdEffect.IsExecute = _transUserInfo.FuChou == 1;
        ComUICtrl.CreateTexturesAnimation(_toolObj, new Vector3(-3.2f, -8.6f, -1), MainPath + "shuipo", 5, 3);

        // The instantiated effect starts hidden; the one-argument Init turns it on only while
        // WgbyAdd is above 0.
        _wuGuiEffect = Instantiate(Resources.Load("Particles/fx_chuan_round1")) as GameObject;
        if (_wuGuiEffect != null)
        {
            _wuGuiEffect.transform.parent = _toolObj.transform;
            _wuGuiEffect.transform.localPosition = new Vector3(0, 0, 0);
            _wuGuiEffect.transform.localScale = new Vector3(1.2f,1.2f,1);
            _wuGuiEffect.SetActive(false);
        }

        var color = "[#ffffff]";

        // The checks run in order: own boat, then own union, then FuChou == 1. An own-union boat
        // therefore never gets the red tag, and only boats that are not the player's own swap the
        // flag cell texture.
        if (_isMine)
        {
            color = "[#00ff00]";
        }
        else if (_isMyUnion)
        {
            color = ComUICtrl.ColorTransform(65, 168, 255);
            _horse.SetCellTexture(MainPath + "qi_2", 0, 0, 0.5f);
        }
        else if (_transUserInfo.FuChou == 1)
        {
            color = "[#ff0000]";
            _horse.SetCellTexture(MainPath + "qi_3", 0, 0, 0.5f);
        }
        else
        {
            _horse.SetCellTexture(MainPath + "qi_4", 0, 0, 0.5f);
        }

        // Shows only the first character of the union name, with the chosen colour tag in front.
        ComUICtrl.CreatText(_toolObj, new Vector3(1.75f, 8, -0.1f), "FirstName",
            color + _transUserInfo.UnionName[0],
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        // Tweens a full track width linearly at _speed and calls OnComplete on arrival.
        iTween.MoveBy(_toolObj, iTween.Hash(
                        "x", XRangeMax - XRangeMin,
                        "speed", _speed,
                        "easeType", iTween.EaseType.linear,
                        "oncompletetarget", gameObject,
                        "oncomplete", "OnComplete"
                        ));

        GoblinButton.Create(_horse, () =>
        {
            // Creates a new panel each time it runs. The panel's fire-level changes flow back into
            // FireLevel.
            Action selectAction = () =>
            {
                _targetPanel = MyPanelBase.CreatePanel<TransSelectTargetPanel>(Parent.transform, new Vector3(0f, 0, -200));
                _targetPanel.ChangeFireLevelAct = level =>
                {
                    FireLevel = level;
                };
                _targetPanel.Init(_targetInfo, _isMyUnion,_transUserInfo.FuChou == 1);
            };

            // When the click cooldown has expired, the owner claims a reward. ClickTime is then
            // reset to the car's interval and LessTime to the current countdown, so Init restarts
            // both timers without jumping the boat.
            if (IsMine && _clickCountdownTimer.Seconds <= 0f)
            {
                WebRequestHelper.GetClickReward(msg =>
                {
                    var rewardInfo = GameDataMng.JsonToObject<bagReward>(msg["reward"]);
                    var biaoxiang = ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0, 0, -150));
                    biaoxiang.SetData(rewardInfo);
                    _transUserInfo.ClickTime = _car.ClickTime;
                    _transUserInfo.LessTime = CountdownTime;
                    Init(_transUserInfo);
                });
            }
            else if (_targetInfo != null && _targetInfo.BeCountQD >= 2)
            {
                selectAction();
            }
            else
            {
                WebRequestHelper.GetCarInfo(msg =>
                {
                    _targetInfo = GameDataMng.JsonToObject<TransTargetInfo>(msg);
                    // The response is tagged with this boat's user ID before the panel receives
                    // it.
                    _targetInfo.UserID = _transUserInfo.UserID;
                    FireLevel = _targetInfo.BeCountQD;
                    selectAction();
                },_transUserInfo.UserID);
            }
        });

        Init(_transUserInfo);
    }

    /// <summary>
    /// 根据y坐标返回深度信息
    /// </summary>
    /// <param name="y">The y coordinate.</param>
    private float GetDepth(float y)
    {
        // Lower lanes get a more negative z: a y of -38 gives -74, and a y of 35 gives -1.
        return y - YRangeMax - 1f;
    }

    /// <summary>
    /// 根据y坐标返回缩放信息
    /// </summary>
    /// <param name="y">The y coordinate.</param>
    private Vector3 GetScale(float y)
    {
        // Scale shrinks linearly from 1 at a y of -38 to 0.7 at a y of 35. For example, a y of
        // -1.5 gives 1 − 0.5 × 0.3 = 0.85.
        var score = 1 - (y - YRangeMin) / 73f * 0.3f;

        return new Vector3(score, score, 1);
    }

    void Update()
    {
        UpdateClickIcon();

        // Once time is up, this path tears the boat down independently of the tween's own
        // OnComplete callback.
        if (CountdownTime <= 0)
        {
            OnComplete();
        }
    }

    /// <summary>
    /// 更新点击图标显示
    /// </summary>
    private void UpdateClickIcon()
    {
        // Only the owner sees the icon. It is created once when the click cooldown reaches zero
        // and destroyed while the cooldown is positive.
        if (_isMine)
        {
            if (_clickCountdownTimer.Seconds <= 0)
            {
                if (_clickIcon == null)
                {
                    _clickIcon = Goblin.CreateSimple(_toolObj.transform, new Vector3(0f, 15, -0.2f),"Union/Transport/clickicon");
                    _clickIcon.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                    iTween.PunchScale(_clickIcon.gameObject, iTween.Hash("x", 1f, "y", 1f, "loopType", iTween.LoopType.loop));
                }
            }
            else if (_clickIcon != null)
            {
                Destroy(_clickIcon.gameObject);
            }
        }
    }

    public void OnComplete()
    {
        DestroyTool();
    }

    private void DestroyTool()
    {
        // An open target panel is closed and a tip is shown, because the boat it targets is going
        // away.
        if (_targetPanel != null)
        {
            Destroy(_targetPanel.gameObject);
            ComUICtrl.CreatePopTip(MLString.UnionTransport_YaYun_ToTarget);
        }
        // The tool removes itself from the page's list before its object is destroyed, and
        // ExtrAction runs last.
        Parent.RemoveTool(this);
        Destroy(gameObject);
        if (ExtrAction != null)
            ExtrAction();
    }

    private void OnEnable()
    {
        // On re-enable, the timers and x position snap to the remaining countdown. This is skipped
        // if Start has not built the boat yet.
        if (_mStart)
        {
            _transUserInfo.LessTime = CountdownTime;
            Init(_transUserInfo);
        }
    }

    public override bool Equals(object o)
    {
        // Two tools are equal when their user IDs match.
        return o is TransTool && IsEquals(((TransTool) o)._transUserInfo.UserID);
    }

    public bool IsEquals(int userId)
    {
        return _transUserInfo.UserID == userId;
    }

    /// <summary>
    /// 跟另外一个托盘是不是在一个位置
    /// </summary>
    /// <returns><c>true</c>, if in the same position, <c>false</c> otherwise.</returns>
    /// <param name="tool">Tool.</param>
    public bool InTheSamePos(TransTool tool)
    {
        // A tool never counts as overlapping itself or another tool for the same user. Otherwise,
        // lanes are compared with float tolerance.
        if (Equals(tool))
        {
            return false;
        }
        return Mathf.Approximately(_yPos, tool._yPos);
    }
}
