/*
 * Builds one row of the cumulative recharge list: a background, a progress line, one icon per
 * reward with a count badge, and a claim button. Start2 lays these out and wires the button. A
 * click calls reward, which sends the claim request. OnTingYongOver handles the reply by opening
 * the reward panel, handing it btn_disable so it can switch the button to its claimed state, then
 * running after. config and after must be set before Start2 runs, since it reads them directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;


/// <summary>
/// 礼包列表一条
/// </summary>
class LeiJiChongZhiItem:UIListItemContainer
{
    /// <summary>
    /// Tier data: YuanBao is the recharge amount the tier needs and Reward lists what it grants.
    /// </summary>
    public LeiJiChongZhiConfig config;
    public int i;
	/// <summary>
	/// Sets the claimed text on the claim button and disables it; assigned in Start2 once the
	/// button exists, so it is null before then.
	/// </summary>
	System.Action btn_disable;

    /// <summary>
    /// 物品列表
    /// </summary>
    List<GameObject> list = new List<GameObject>();
    /// <summary>
    /// Reward icons sit at x_Start + x_Dis * slot; with the default spacing, slot 2 lands at -50.5
    /// + 30 * 2 = 9.5.
    /// </summary>
    float x_Start = -50.5f;
    /// <summary>
    /// Start2 widens this to 55.45 for English, which also changes the shift ResetPos computes.
    /// </summary>
    float x_Dis = 30f;
	/// <summary>
	/// The page assigns its ExtraAction here; it runs after a successful claim.
	/// </summary>
	public System.Action after;

    public override void Start2()
    {
        base.Start2();
        Goblin normal = Goblin.CreateSimple(this.transform, Vector3.zero, "ListSource/liebiao_big", null, GBE_Anchor.MiddleCenter);
        
        List<string> list = new List<string>();
        list.Add("libao3");
        list.Add("libao2");
        list.Add("libao1");

        // Progress is capped at the threshold: with 250 recharged and a threshold of 100 the first
        // value shown is 100; with 40 recharged it is 40.
        int count;
        if (GameDataMng.UserInfo.LeiJiCount < this.config.YuanBao)
        {
            count = GameDataMng.UserInfo.LeiJiCount;
        }
        else { count = this.config.YuanBao; }

        // English uses a slightly different x position and a width of 110 instead of 120 for the
        // same text.
        if (GameConfig.Language == LanguageType.EN) 
        {
            ComUICtrl.CreatText(normal.gameObject, new Vector3(-45.27166f, 11.85558f, -1f), "tip", 
                string.Format(MLString.JiangLi_LeiJi_Tip, MLString.COMMON_YELLOW + count + MLString.COMMON_WHITE, MLString.COMMON_YELLOW + this.config.YuanBao + MLString.COMMON_WHITE), 
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 110, 0);
        }
        else
        {
            ComUICtrl.CreatText(normal.gameObject, new Vector3(-48.55581f, 11.85558f, -1f), "tip", 
           string.Format(MLString.JiangLi_LeiJi_Tip, MLString.COMMON_YELLOW + count + MLString.COMMON_WHITE, MLString.COMMON_YELLOW + this.config.YuanBao + MLString.COMMON_WHITE),
           Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120, 0);
	    }

        // Slot counter shared by all reward kinds, so icons run left to right as YuanBao, Gold,
        // equipment shards, equipment, cards, HuFu shards, items. This local hides the i field.
        int i = 0;

        float y_Start = -2.737055f;

        if (GameConfig.Language == LanguageType.EN)
        {
            x_Dis = 55.45f;
        }

        // Currency rewards take a slot only when positive.
        if (this.config.Reward.YuanBao > 0)
        {
            var item = ComUICtrl.CreateYuanBao(normal.gameObject, new Vector3(x_Start + x_Dis * i, y_Start, -1f));
            item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            this.list.Add(item);
            ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + this.config.Reward.YuanBao.ToString());
            i++;
        }

        if (this.config.Reward.Gold > 0)
        {
            var item = ComUICtrl.CreateGold(normal.gameObject, new Vector3(x_Start + x_Dis * i, y_Start, -1f));
            item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            this.list.Add(item);
            ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + this.config.Reward.Gold);
            i++;
        }

        // Each entry maps an equipment key to a quantity and gets its own icon, with the shard
        // label under it.
        if (this.config.Reward.EquipScrap != null && this.config.Reward.EquipScrap.Count > 0)
        {
            foreach (var cardScrap in this.config.Reward.EquipScrap)
            {
                var item = ComUICtrl.CreateEquipScrap(normal.gameObject, GameDataMng.GameInfo.Equip[cardScrap.Key], new Vector3(x_Start + x_Dis * i, y_Start, -1f));
				ComUICtrl.CreatText(item, new Vector3(0, -12.5f), "SuiPianFlag", "<" + MLString.SUI_PIAN + ">", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
                item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                this.list.Add(item);
                ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + cardScrap.Value);
                i++;
            }
        }

        if (this.config.Reward.Equip != null && this.config.Reward.Equip.Count > 0)
        {
            foreach (var equip in this.config.Reward.Equip)
            {
                var item = ComUICtrl.CreateEquip(normal.gameObject, GameDataMng.GameInfo.Equip[equip.Key], new Vector3(x_Start + x_Dis * i, y_Start, -1f));
                item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                this.list.Add(item);
                ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + equip.Value);
                i++;
            }
        }

        if (this.config.Reward.Card != null && this.config.Reward.Card.Count > 0)
        {
            foreach (var card in this.config.Reward.Card)
            {
                var item = ComUICtrl.CreateWuJiang(normal.gameObject, GameDataMng.GameInfo.CardAllInfo[card.Key], new Vector3(x_Start + x_Dis * i, y_Start, -1f));
                item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                this.list.Add(item);
                ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + card.Value);
                i++;
            }
        }

        if (this.config.Reward.CShred != null && this.config.Reward.CShred.Count > 0)
        {
            foreach (var cardScrap in this.config.Reward.CShred)
            {
                var item = ComUICtrl.CreateHuFu(normal.gameObject, GameDataMng.GameInfo.CardAllInfo[cardScrap.Key], new Vector3(x_Start + x_Dis * i, y_Start, -1f));
                ComUICtrl.CreatText(item, new Vector3(0, -12.5f), "HuFuFlag", "<" + MLString.HU_FU + ">", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
                item.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                this.list.Add(item);
                ComUICtrl.CreateNumSprite(item, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + cardScrap.Value);
                i++;
            }
        }

        if (this.config.Reward.Item != null && this.config.Reward.Item.Count > 0)
        {
            foreach (var item in this.config.Reward.Item)
            {
                var obj = ComUICtrl.CreateItem(normal.gameObject, GameDataMng.GameInfo.Item[item.Key], new Vector3(x_Start + x_Dis * i, y_Start, -1f));
                obj.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                this.list.Add(obj);
                ComUICtrl.CreateNumSprite(obj, new Vector3(12.22908f, -6.872525f, -1f), "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                i++;
            }
        }

        TexButton btn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(43.02935f, -5.798134f, -2f), null, MLString.LING_QU, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		btn_disable = () => { btn.Text = MLString.YI_LING_QU; btn.controlIsEnabled = false; };
        // Enabled only if the tier is unclaimed, the activity's recharge config exists, and its
        // recharged amount has reached the threshold; with a threshold of 100, a total of 99
        // leaves it disabled.
        btn.controlIsEnabled = this.config.IsReceived == 0 && GameDataMng.UserInfo.Activity.Config.LeijiChongzhi != null && GameDataMng.UserInfo.Activity.Config.LeijiChongzhi.YuanBao >= this.config.YuanBao;
        // The handler is attached only if the button is enabled at creation; a row that becomes
        // eligible later has none until rebuilt.
        if (btn.controlIsEnabled)
        {
            btn.ButtonCallBack = () =>
            {
                this.reward();
            };
        }

        // Claimed tiers show the claimed text at once.
        if (this.config.IsReceived == 1)
        {
            btn_disable();
        }
    }
	
	/// <summary>
	/// 领取礼包。用TaskNovice/awardLeiJi接口
	/// </summary>
	void reward()
	{
		// The server is told which tier to claim by its threshold, sent as the yuanbao parameter.
		new WebRequest("TaskNovice", "awardLeiJi", OnTingYongOver,"yuanbao",this.config.YuanBao.ToString());
	}

    /// <summary>
    /// 调整物品显示坐标。使之居中显示
    /// </summary>
    void ResetPos()
    {
        // Shifts every icon left by half the span from first to last; with 3 icons and spacing 30
        // the shift is (3 - 1) * 30 / 2 = 30. An empty list is left as is.
        float value = (this.list.Count - 1) * x_Dis / 2;
        for (int i = 0; i < this.list.Count; i++)
        {
            this.list[i].transform.localPosition -= new Vector3(value, 0f);
        }
    }

    /// <summary>
    /// 领取礼包回调。弹出BaoXiang面板
    /// </summary>
    /// <param name="msg"></param>
    void OnTingYongOver(JsonData msg)
    {
        // Any result other than "Succeed" changes nothing.
        if ((string)msg["result"] == "Succeed")
        {
            LeiJiChongZhiPage top = PageBase.GetParent<LeiJiChongZhiPage>(base.gameObject);
            BaoXiang bx = MyPanelBase.CreatePanel<BaoXiang>(top.transform, new Vector3(0, 0, -220));

            // The reward panel decides when to run btn_disable; after runs right after the panel
            // is set up.
            bx.SetData(this.config.Reward, this.btn_disable);
	 		after();
        }
	}
}
