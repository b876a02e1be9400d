/*
 * Represents one card on the battle field. Start builds its head image, card face and a hidden
 * marker from BattleCardInfo and the card catalogue; Beaten and Cure then keep hp within
 * 0..BattleCardInfo.HP and resize the health bar. Integer status properties add a sprite-sheet
 * effect when set and remove or let it expire otherwise, and most of those sheets are kept in
 * skillList so that death can destroy them together. WanQuanHuiBi and YuanHu chain iTween tweens
 * whose completion handlers are called by name on a target object, and Update drives a pulsing
 * scale between CardMove and CardStop.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/** 战斗时候的Card */
public class BattleCard : MyPanelBase
{
    /** 信息：后端没给,只有OrgCard*/
    public BattleCardInfo BattleCardInfo;
    /** 是否是自己方的卡 */
    public bool isMyCard;
    /** 战斗的卡面 */
    public CardBattle card;
    //血的位置和大小
    protected Rect m_hpRect;
    /// <summary>
    /// Current health, copied from BattleCardInfo.HP in Start and kept within 0..BattleCardInfo.HP
    /// by Beaten and Cure; 0 means the card is treated as dead.
    /// </summary>
    protected int hp;
    /// <summary>
    /// Created fully transparent in createCard; Beaten turns it white when hp reaches 0 and Cure
    /// makes it transparent again on revival.
    /// </summary>
    protected Goblin baizhen;

    /// <summary>
    /// Set in createCard from the catalogue entry's OrgSkill1, so it only holds a real value after
    /// Start has run.
    /// </summary>
    public int skillID;

    public int battleIdx = -1; //背景物件的索引

    //特殊技能特效数值
    protected List<GameObject> skillList = new List<GameObject>();
    protected float hp_scale_x = 11.5f; //血条横向缩放
    protected float hp_scale_y = 11.5f; //血条纵向缩放
    protected float hp_delta_y = -8.152507f; //血的Y偏移值
    protected Color hpColor = new Color(1, 0, 0, 0.4f);

	// vv for skill display
	public bool IsSkilling {
		get { return isSkilling; }
		set { isSkilling = value; }
	}
	private bool isSkilling = false;
	// ^^ for skill display

    //萃符
    private SpriteSheet ssShuFu;
    private int shufu = 0;
    /// <summary>
    /// Like most counter properties below, the setter stores the value first and only changes
    /// visuals at the edges. A nonzero value creates the effect sheet if none exists, so repeated
    /// nonzero sets never stack, and zero tears the sheet down.
    /// </summary>
    public int ShuFu
    {
        get { return shufu; }
        set
        {
            shufu = value;
            if (shufu==0)
            {
                if (ssShuFu!=null)
                {
                    ssShuFu.SetColor(Color.clear);
                    // Setting ShuFu to zero hides the current sheet and replaces the field with a
                    // back-played sheet. That sheet's callback hides and destroys it and nulls the
                    // field, so a later nonzero value can create a fresh one.
                    ssShuFu = ComUICtrl.CreateSpriteBackSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/shufu/shufu", 9, () => { ssShuFu.SetColor(Color.clear); Destroy(ssShuFu.gameObject);skillList.Remove(ssShuFu.gameObject);ssShuFu = null; });
                    ssShuFu.transform.localScale = new Vector3(1.1f, 1f, 1f);
                    ssShuFu.transform.Rotate(-BattleField.RotationX, 0, 0);
                    ssShuFu.speed = 2;
                }
            }
            else
            {
                if (ssShuFu == null)
                {
                    // Parented to the card face at z -6, stretched to 1.1 wide and tilted by
                    // -BattleField.RotationX; it joins skillList so that Beaten removes it on
                    // death.
                    ssShuFu = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/shufu/shufu", 9, false);
                    ssShuFu.transform.localScale = new Vector3(1.1f, 1f, 1f);
                    ssShuFu.transform.Rotate(-BattleField.RotationX, 0, 0);
                    ssShuFu.speed = 2;
                    skillList.Add(ssShuFu.gameObject);
                }
            }
        }
    }
    //魅惑
    private SpriteSheet ssMeiHuo;
    private int meihuo = 0;
    /// <summary>
    /// Uses the same create-on-nonzero, destroy-on-zero pattern. The sheet passes true in the slot
    /// where ShuFu passes false, which BCCreateFrameSheet fills from CanLoop. It is doubled in size
    /// and kept in skillList.
    /// </summary>
    public int MeiHuo
    {
        get { return meihuo; }
        set
        {
            meihuo = value;
            if (meihuo == 0)
            {
                if (ssMeiHuo!=null)
                {
                    ssMeiHuo.SetColor(Color.clear);
                    Destroy(ssMeiHuo.gameObject);
                    skillList.Remove(ssMeiHuo.gameObject);
                    ssMeiHuo = null;
                }
            }
            else
            {
                if (ssMeiHuo == null)
                {
                    ssMeiHuo = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/meihuo/meihuo", 7, true);
                    ssMeiHuo.transform.localScale = new Vector3(2f, 2f);
                    ssMeiHuo.speed = 2;
                    skillList.Add(ssMeiHuo.gameObject);
                }
            }
        }
    }

    //前置
    private SpriteSheet ssQianZhi_1;
    private int qianzhi_1 = 0;
    /// <summary>
    /// Created on the panel itself at z -35 rather than on the card face. The callback handed to
    /// CreateSpriteSheet slides the sheet by (14.5, 6.6) and shrinks it to 40% over 0.5 s, since
    /// iTween.ScaleBy multiplies the current scale.
    /// </summary>
    public int QianZhi_1
    {
        get { return qianzhi_1; }
        set
        {
            qianzhi_1 = value;
            if (qianzhi_1 == 0)
            {
                if (ssQianZhi_1 != null)
                {
                    ssQianZhi_1.SetColor(Color.clear);
                    skillList.Remove(ssQianZhi_1.gameObject);
                    Destroy(ssQianZhi_1.gameObject);
                    ssQianZhi_1 = null;
                }
            }
            else
            {
                if (ssQianZhi_1 == null)
                {
                    ssQianZhi_1 = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/qianzhi_1/qianzhi_1", 8,false, new Action(()=> {
                        iTween.MoveBy(ssQianZhi_1.gameObject, iTween.Hash("x", 14.5f, "y", 6.6f, "time", 0.5f));
                        iTween.ScaleBy(ssQianZhi_1.gameObject, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.5f));
                    }));
                    skillList.Add(ssQianZhi_1.gameObject);
                    ssQianZhi_1.speed = 3;
                }
            }
        }
    }

    //前置
    private SpriteSheet ssQianZhi_2;
    private int qianzhi_2 = 0;
    /// <summary>
    /// Mirrors QianZhi_1 with a nine-frame sheet and a callback offset of (14.5, -2), so the two
    /// markers end at different heights.
    /// </summary>
    public int QianZhi_2
    {
        get { return qianzhi_2; }
        set
        {
            qianzhi_2 = value;
            if (qianzhi_2 == 0)
            {
                if (ssQianZhi_2 != null)
                {
                    ssQianZhi_2.SetColor(Color.clear);
                    Destroy(ssQianZhi_2.gameObject);
                    skillList.Remove(ssQianZhi_2.gameObject);
                    ssQianZhi_2 = null;
                }
            }
            else
            {
                if (ssQianZhi_2 == null)
                {
                    ssQianZhi_2 = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/qianzhi_2/qianzhi_2", 9,false, new Action(() => {
                        iTween.MoveBy(ssQianZhi_2.gameObject, iTween.Hash("x", 14.5f, "y", -2f, "time", 0.5f));
                        iTween.ScaleBy(ssQianZhi_2.gameObject, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.5f));
                    }));
                    ssQianZhi_2.speed = 3;
                    skillList.Add(ssQianZhi_2.gameObject);
                }
            }
        }
    }

    //晨魔
    private SpriteSheet ssChenMo;
    private int chenmo = 0;
    /// <summary>
    /// Three-frame sheet on the card face at (10, 15, -4), played at speed 10. It is removed on
    /// zero, or when Beaten empties skillList.
    /// </summary>
    public int ChenMo
    {
        get { return chenmo; }
        set
        {
            chenmo = value;
            if (chenmo==0)
            {
                if (ssChenMo != null)
                {
                    ssChenMo.SetColor(Color.clear);
                    Destroy(ssChenMo.gameObject);
                    skillList.Remove(ssChenMo.gameObject);
                    ssChenMo = null;
                }
            }
            else
            {
                if (ssChenMo == null)
                {
                    ssChenMo = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(10, 15, -4), "BattlePage/chenmo/chenmo", 3,true);
                    ssChenMo.speed = 10;
                    skillList.Add(ssChenMo.gameObject);
                }
            }
        }
    }

    //完全恢避
    private int doingWanQuanHuiBiTimes;
    /// <summary>
    /// Dodge animation in three stages. The panel slides 10 units right over 0.2 s, and each iTween
    /// update spawns a fading copy through doingWanQuanHuiBi. On completion afterWanQuanHuiBi
    /// slides the panel back. iTween delivers these callbacks by message name to gameObject, so the
    /// method names must match the strings exactly.
    /// </summary>
    public void WanQuanHuiBi()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", 10f, "onupdate", "doingWanQuanHuiBi", "onupdatetarget", gameObject,
            "oncomplete", "afterWanQuanHuiBi", "oncompletetarget", gameObject, "time", 0.2f));
    }

    private void doingWanQuanHuiBi()
    {
        // Each copy is a full new panel built by newCard at the moving card's current local
        // position. It fades to alpha 0 in 0.2 s, then finishColor receives the copy's GameObject
        // and destroys it, leaving a trail of afterimages.
        var card = newCard(transform.localPosition);
        iTween.FadeTo(card.gameObject, iTween.Hash("alpha", 0f, "oncomplete", "finishColor", "oncompletetarget", gameObject, "oncompleteparams", card.gameObject, "time", 0.2f));
    }

    /// <summary>
    /// Virtual so derived cards can spawn their own type. The copy is a sibling under the same
    /// parent and shares this card's BattleCardInfo object, from which it builds the same face.
    /// </summary>
    protected virtual BattleCard newCard(Vector3 pos)
    {
        BattleCard go = CreatePanel<BattleCard>(transform.parent, pos);
        go.setCardInfo(BattleCardInfo);
        return go;
    }

    /// <summary>
    /// Completion target of the afterimage fade; go is the copy passed through oncompleteparams.
    /// </summary>
    private void finishColor(GameObject go)
    {
        Destroy(go);
    }

    /// <summary>
    /// Undoes the +10 slide in half the time, returning the panel to where the dodge started.
    /// </summary>
    private void afterWanQuanHuiBi()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", -10f, "time", 0.1f));
    }

    //格挡
    private SpriteSheet ssGeDang;
    private int gedang = 0;
    /// <summary>
    /// Unlike the zero/nonzero counters, only the value 1 does anything: it creates a one-shot
    /// sheet if none is showing, and the sheet's own callback clears it. Other values are just
    /// stored. The sheet is not in skillList, so Beaten leaves it alone.
    /// </summary>
    public int GeDang
    {
        get { return gedang; }
        set
        {
            gedang = value;
            if (gedang==1)
            {
                if (ssGeDang==null)
                {
                    ssGeDang = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/gedang/gedang", 4,false, () => {
                        if (ssGeDang != null)
                        {
                            ssGeDang.SetColor(Color.clear);
                            Destroy(ssGeDang.gameObject);
                            ssGeDang = null;
                        }
                    });
                    ssGeDang.speed = 4;
                }
            }
        }
    }

    //原壶
    private float yhMove_x, yhMove_y;
    /// <summary>
    /// Non-null while a YuanHu run is in progress; YuanHu refuses to start another until
    /// finishYuanHu clears it.
    /// </summary>
    private BattleCard cloneCard;
    /// <summary>
    /// Trace with this card at (0, 0) and bc at (30, 10). A copy is made at (0, 0), this card jumps
    /// to (30, 10), and the copy tweens by (30, 10, -20) to reach bc. afterYuanHu then destroys the
    /// copy and tweens this card by (-30, -10, +20) back. isHuyou stretches the copy's travel to
    /// 0.5 s and delays the return by 0.5 s.
    /// </summary>
    public void YuanHu(BattleCard bc, bool isHuyou=false)
    {
        if (cloneCard == null)
        {
            cloneCard = newCard(transform.localPosition);
            // The jump happens before the deltas are computed, so they are measured from the copy,
            // which still holds the starting position.
            transform.localPosition = bc.transform.localPosition;
            yhMove_x = bc.transform.localPosition.x - cloneCard.transform.localPosition.x;
            yhMove_y = bc.transform.localPosition.y - cloneCard.transform.localPosition.y;

            // The move's completion runs on the copy's own BattleCard component, which has none of
            // this card's field values, so everything afterYuanHu needs travels in this table.
            Hashtable param = new Hashtable();
            param.Add("x", yhMove_x);
            param.Add("y", yhMove_y);
            param.Add("obj", cloneCard);
            param.Add("gObj", gameObject);
            param.Add("isHuyou", isHuyou);

            float moveTime = isHuyou ? 0.5f : 0.2f;
            iTween.MoveBy(cloneCard.gameObject, iTween.Hash("x", yhMove_x, "y", yhMove_y, "z", -20f, "oncomplete", "afterYuanHu", "oncompletetarget", cloneCard.gameObject, "oncompleteparams", param, "time", moveTime));
            SEManager.playSE("skill_yuanhu");
        }
    }

    /// <summary>
    /// Runs on the copy, not the original. It reads the copy, the deltas, the original GameObject
    /// and the flag back from param, destroys the copy, and starts the return tween with
    /// finishYuanHu targeted at the original.
    /// </summary>
    private void afterYuanHu(Hashtable param)
    {
        cloneCard = (BattleCard)param["obj"];
        Destroy(cloneCard.gameObject);
        yhMove_x = (float)param["x"];
        yhMove_y = (float)param["y"];
        var go = (GameObject)param["gObj"];
        bool amIHuyou = (bool)param["isHuyou"];
        // Before the return, the original is set to absolute z -20; the return tween then adds 20,
        // ending at z 0.
        go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -20f);
        var delayTime = amIHuyou ? 0.5f : 0;
        iTween.MoveBy(go, iTween.Hash("x", -yhMove_x, "y", -yhMove_y, "z", 20f,"delay", delayTime, "oncomplete", "finishYuanHu", "oncompletetarget", go, "oncompleteparams", cloneCard, "time", 0.2));
    }

    /// <summary>
    /// Runs on the original, and clearing cloneCard there reopens the guard in YuanHu.
    /// </summary>
    private void finishYuanHu(BattleCard bc) 
    {
        bc = null;
        cloneCard = null;
    }

    //加速
    private SpriteSheet ssJiaSi;
    private int jiasi = 0;
    /// <summary>
    /// Like GeDang, only the value 1 acts. It plays a one-shot sheet that removes itself through
    /// its callback and heals 1 hp through Cure, once per sheet created, so a second 1 while the
    /// sheet shows neither replays nor heals. Because Cure revives a card at 0 hp, this also brings
    /// a dead card back with 1 hp.
    /// </summary>
    public int JiaSi
    {
        get { return jiasi; }
        set
        {
            jiasi = value;
            if (jiasi == 1)
            {
                if (ssJiaSi == null)
                {
                    ssJiaSi = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 6.660553f, -35), "BattlePage/jiasi/jiasi", 11, false, () =>
                    {
                        if (ssJiaSi != null)
                        {
                            ssJiaSi.SetColor(Color.clear);
                            Destroy(ssJiaSi.gameObject);
                            ssJiaSi = null;
                        }
                    });
                    ssJiaSi.speed = 4;
                    Cure(1);
                }
            }
        }
    }

    /// <summary>
    /// -1 means no pulsing; 0..7 is the position within the eight-frame pulse that moveUpdate
    /// advances.
    /// </summary>
    private int moveCounter = -1;
    public void CardMove()
    {
        moveCounter = 0;
    }

    /// <summary>
    /// Also restores unit scale, since the pulse may have been stopped partway through at a
    /// shrunken size.
    /// </summary>
    public void CardStop()
    {
        moveCounter = -1;
        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Scales x and y by 1 + ratio each frame. Counters 0-3 give 0.975, 0.95, 0.925 and 0.9;
    /// counters 4-7 give 0.925, 0.95, 0.975 and 1.0. So the card shrinks and regrows once per eight
    /// frames, with the counter wrapping to 0 after 7.
    /// </summary>
    public void moveUpdate()
    {
        if (moveCounter < 0)
        {
            return;
        }
        else
        {
            if (moveCounter > 7)
            {
                moveCounter = 0;
            }
        }
        var ratio = 0.025f;
        if (moveCounter < 4)
        {
            ratio *= -(moveCounter + 1);
        }
        else
        {
            ratio *= moveCounter- 7;
        }
        var scale = 1 + ratio;
        transform.localScale = new Vector3(scale, scale, 1f);
        ++moveCounter;
    }

    //盛盾
    private SpriteSheet ssShengDun;
    private int shendDun = 0;
    /// <summary>
    /// Eight-frame sheet on the panel at z -35, created the same way as MeiHuo's and kept in
    /// skillList; zero destroys it and removes it from the list.
    /// </summary>
    public int ShengDun
    {
        get { return shendDun; }
        set
        {
            shendDun = value;
            if (shendDun == 0)
            {
                if (ssShengDun!=null)
                {
                    ssShengDun.SetColor(Color.clear);
                    skillList.Remove(ssShengDun.gameObject);
                    Destroy(ssShengDun.gameObject);
                    ssShengDun = null;
                }
            }
            else
            {
                if (ssShengDun == null)
                {
                    ssShengDun = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/dun1/dun", 8,true);
                    skillList.Add(ssShengDun.gameObject);
                    ssShengDun.speed = 3;
                }
            }
        }
    }

    //泡泡
    private SpriteSheet ssPaoPao;
    private int paopao = 0;
    /// <summary>
    /// Same as ShengDun except for the sheet path, so both can be shown at once at the same spot.
    /// </summary>
    public int PaoPao
    {
        get { return paopao; }
        set
        {
            paopao = value;
            if (paopao == 0)
            {
                if (ssPaoPao != null)
                {
                    ssPaoPao.SetColor(Color.clear);
                    Destroy(ssPaoPao.gameObject);
                    skillList.Remove(ssPaoPao.gameObject);
                    ssPaoPao = null;
                }
            }
            else
            {
                if (ssPaoPao == null)
                {
                    ssPaoPao = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/dun2/dun", 8,true);
                    ssPaoPao.speed = 3;
                    skillList.Add(ssPaoPao.gameObject);
                }
            }
        }
    }

    //爆发
    private SpriteSheet ssBaoFa;
    /// <summary>
    /// Runs the callback synchronously, so the caller's follow-up happens before BaoFa returns.
    /// </summary>
    public void BaoFa(Action callback)
    {
        if (callback != null)  //法身那里有把这个卡的这个武将的方法改掉了，所以可能为空。
        {
            callback();
        }
    }

    /// <summary>
    /// BattleCardInfo must be assigned before Start runs. hp starts at its full HP, the bar rect
    /// starts at full height 105, and an unknown CID falls back to a default CardOrgAttr instead of
    /// failing.
    /// </summary>
    public override void Start()
    {
        base.Start();

        hp = BattleCardInfo.HP;
        m_hpRect = new Rect(44f, -60f, 6f, 105f);
        CardOrgAttr info;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(BattleCardInfo.CID,out info))
        {
            createCard(info);
        }
        else
        {
            createCard(new CardOrgAttr());
        }
        // battleIdx stays -1 unless it is set before Start, and only then is the arm icon drawn
        // into cell 1 of mCard.
        if (battleIdx != -1)
        {
            initCardArmIcon();
        }
    }

    protected Goblin mCard;
    /// <summary>
    /// Builds three layers: mCard, the head image; card, the CardBattle face initialised from the
    /// catalogue info with ComN taken from BattleCardInfo; and baizhen, the marker shown at 0 hp.
    /// Virtual so derived cards can build a different face.
    /// </summary>
    protected virtual void createCard(CardOrgAttr info)
    {
        mCard = Goblin.Create(transform, "card", new Vector3(-1, -10, -1), gbd_comm.BattleCardItem);
        mCard.SetCellTexture("Card/Head/" + info.Image, 0, 0, 0.5f);
        
        mCard.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
        mCard.transform.Rotate(-BattleField.RotationX, 0, 0);

        card = ComUICtrl.CreateComponent<CardBattle>(transform, Vector3.zero);
        var tmpInfo = GameInfoHelp.getOneCardInfo(info);
        tmpInfo.ComN = BattleCardInfo.ComN;

        card.Init(tmpInfo, isMyCard, battleIdx);
        // A non-empty Image on BattleCardInfo that differs from the catalogue's replaces the head
        // texture set above, so per-battle data takes precedence over catalogue data.
        if (!string.IsNullOrEmpty(BattleCardInfo.Image) && tmpInfo.Image != BattleCardInfo.Image)
        {
            mCard.SetCellTexture("Card/Head/" + BattleCardInfo.Image, 0, 0, 0.5f);
        }
        skillID = tmpInfo.OrgSkill1;

        baizhen = Goblin.CreateSimple(transform, new Vector3(0, -17, 0), "BattlePage/baizhen",
           anchor: GBE_Anchor.MiddleCenter);
        baizhen.transform.Rotate(-30, 0, 0);

        baizhen.SetCellColor(Color.clear, 0, 0);
    }

    //技能图标
    private Dictionary<CardSkillIcon?, int> buffList = new Dictionary<CardSkillIcon?, int>();
    /// <summary>
    /// Maps each icon to its image Goblin; iconNumList then maps that image to its stack counter,
    /// which exists only once the icon's count passes 1.
    /// </summary>
    private Dictionary<CardSkillIcon?, Goblin> iconImgList = new Dictionary<CardSkillIcon?, Goblin>();
    private Dictionary<Goblin, NumberSprite> iconNumList = new Dictionary<Goblin, NumberSprite>();
    private void addGSkillIcon()
    {
        addSkillIcon(CardSkillIcon.sha_0);
    }

    private void addFSkillIcon()
    {
        addSkillIcon(CardSkillIcon.hu_0);
    }

    /// <summary>
    /// Each call adds one stack of icon. A new icon is placed in a column on the card face, each
    /// distinct icon 5 units below the previous one: the first at y 6.433975, the second at
    /// 1.433975, the third at -3.566025. A repeat raises the count and, from 2 on, shows the count
    /// as a number beside the image, created once and then updated.
    /// </summary>
    public void addSkillIcon(CardSkillIcon? icon)
    {
        var count = 0;
        Goblin obj;
        if (buffList.TryGetValue(icon, out count))
        {
            ++count;
            buffList[icon] = count;
            iconImgList.TryGetValue(icon, out obj);
        }
        else
        {
            ++count;
            buffList.Add(icon, count);
            var offsetY = 6.433975f - ((buffList.Count - 1) * 5);
            obj = Goblin.CreateSimple(card.transform, new Vector3(14.18817f, offsetY, -3), "BattlePage/skill_icon/" + icon, anchor: GBE_Anchor.MiddleRight);
            obj.transform.Rotate(-BattleField.RotationX, 0, 0);
            iconImgList.Add(icon, obj);
        }
        if (count > 1)
        {
            NumberSprite num;
            if (!iconNumList.TryGetValue(obj, out num))
            {
                num = ComUICtrl.CreateNumSprite(obj.gameObject, new Vector3(3, 0, -3), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
                num.transform.localScale = new Vector3(0.3f, 0.3f, -1f);
                iconNumList.Add(obj, num);
            }
            num.SetNumber("" + count);
        }
    }

    public void playFightSE()
    {
        SEManager.playSE(getCardArmsImageName());
    }

    /// <summary>
    /// Looks up the card's arm type in the catalogue and falls back to arm 1 when the CID is
    /// missing, as BattleCardInfo.Arms does. playFightSE uses the arm's Image string as the sound
    /// name.
    /// </summary>
    private string getCardArmsImageName()
    {
        var armsID = 1;
        try
        {
            armsID = GameDataMng.GameInfo.CardAllInfo[BattleCardInfo.CID].ArmsID;
        }
        catch (KeyNotFoundException) { }
        return GameDataMng.GameInfo.CardArm[armsID].Image;
    }

    public void setCardInfo(BattleCardInfo cardInfo)
    {
        this.BattleCardInfo = cardInfo;
    }

    /**
     * 受伤
     */
    public void Beaten(int harm)
    {
        // Dead cards ignore further harm. hp is clamped to 0..HP, so a negative harm heals only up
        // to the maximum. The bar height is 105 × hp / HP, and HP 0 gives 0 instead of dividing by
        // zero. Example: HP 100, hp 30, harm 50 gives -20, clamped to 0, height 0, and the death
        // branch runs.
        if (hp <= 0)
        {
            return;
        }
        hp -= harm;

        if (hp < 0)
        {
            hp = 0;
        }

        if (hp > BattleCardInfo.HP)
        {
            hp = BattleCardInfo.HP;
        }

        float hpScale = BattleCardInfo.HP != 0 ? (float)hp / BattleCardInfo.HP : 0;
        m_hpRect.height = 105 * hpScale;
        card.setHpRect(m_hpRect);

        // On death the face, head and marker change appearance, and every sheet in skillList is
        // deactivated and destroyed. Sheets kept outside skillList, such as those of GeDang and
        // JiaSi, are left alone.
        if (hp == 0)
        {
            card.SetGray();
            baizhen.SetCellColor(Color.white, 0, 0);
            mCard.SetGray();
            if (skillList.Count > 0)
            {
                skillList.ForEach(go =>
                {
                    go.SetActive(false);
                    Destroy(go);
                });
                skillList.Clear();
            }
        }
    }

    /**
     *治疗
     */
    public void Cure(int cure)
    {
        // A card at or below 0 hp restarts from 0 and is marked as revived. Example: HP 100, dead
        // card, Cure(40) gives hp 40 and a bar height of 42. Overhealing clamps to HP.
        bool isRecoverFromDeath = false;
        if (hp <= 0)
        {
            isRecoverFromDeath = true;
            hp = 0;
        }
        hp += cure;
        if (hp > BattleCardInfo.HP)
        {
            hp = BattleCardInfo.HP;
        }

        float hpScale = BattleCardInfo.HP != 0 ? (float)hp / BattleCardInfo.HP : 0;
        m_hpRect.height = 105 * hpScale;
        card.setHpRect(m_hpRect);
        // Revival undoes Beaten's death visuals: every Goblin under the card face and the head
        // return to normal, and the marker is hidden again. This branch also runs for Cure(0),
        // which leaves hp at 0 with normal visuals.
        if (isRecoverFromDeath) 
        {
            var cardHeads = card.GetComponentsInChildren<Goblin>();
            foreach (var cardHead in cardHeads)
            {
                cardHead.SetCommon();
            }
            mCard.SetCommon();
            baizhen.SetCellColor(Color.clear, 0, 0);

        }
    }

    /// <summary>
    /// Runs the pulse once per frame, after the base panel update.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        moveUpdate();
    }

    /// <summary>
    /// Uses BattleCardInfo.Arms, which falls back to arm 1 for unknown CIDs, and draws "comm/ico_"
    /// plus the arm's image into cell 1 of mCard, next to the head in cell 0.
    /// </summary>
    private void initCardArmIcon()
    {
        var info = GameDataMng.GameInfo.CardArm[BattleCardInfo.Arms];
        var img = "comm/ico_" + info.Image;
        mCard.SetCellTexture(img, 1, 0, 0.5f);
    }

    #region iTween回调


    /// <summary>
    /// Named copies of the QianZhi sheet callbacks, usable as iTween string callbacks; each needs
    /// its matching sheet field to be non-null.
    /// </summary>
    void moveQianZhi1Icon()
    {
        iTween.MoveBy(ssQianZhi_1.gameObject, iTween.Hash("x", 14.5f, "y", 6.6f, "time", 0.5f));
        iTween.ScaleBy(ssQianZhi_1.gameObject, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.5f));
    }
    void moveQianZhi2Icon()
    {
        iTween.MoveBy(ssQianZhi_2.gameObject, iTween.Hash("x", 14.5f, "y", -2f, "time", 0.5f));
        iTween.ScaleBy(ssQianZhi_2.gameObject, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.5f));
    }

    /// <summary>
    /// Same teardown as the GeDang sheet callback, doing nothing when no sheet is showing.
    /// </summary>
    void clearGeDang()
    {
        if (ssGeDang!=null)
        {
            ssGeDang.SetColor(Color.clear);
            Destroy(ssGeDang.gameObject);
            ssGeDang = null;
        }
    }

    /// <summary>
    /// Same teardown as the JiaSi sheet callback.
    /// </summary>
    void clearJiaSi()
    {
        if (ssJiaSi != null)
        {
            ssJiaSi.SetColor(Color.clear);
            Destroy(ssJiaSi.gameObject);
            ssJiaSi = null;
        }
    }
    #endregion
}
