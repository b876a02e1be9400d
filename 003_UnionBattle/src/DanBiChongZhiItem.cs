/*
 * Draws one single-recharge reward tier as a list row: the required YuanBao amount, a horizontal
 * row of reward icons, and a claim button. Start2 places icons left to right in a fixed order:
 * YuanBao, Gold, equip scraps, equip, cards, card shreds, then items. The button is enabled only
 * for an unclaimed tier listed in the current activity config. Reward posts the claim, shows a
 * chest whose callback disables the button, then runs ExtraAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

class DanBiChongZhiItem : UIListItemContainer
{
    public DanBiChongZhiConfig Config;
    List<GameObject> _list = new List<GameObject>();
    /// <summary>
    /// Icon n sits at _xStart + _xDis * n, e.g. the third icon (n = 2) at -50.5 + 60 = 9.5.
    /// </summary>
    float _xStart = -50.5f;
    float _xDis = 30;
    /// <summary>
    /// Switches the button to the claimed text and disables it; used at startup when IsReceived is
    /// 1 and as the chest callback after a claim.
    /// </summary>
    Action _btnDisable;
    
    /// <summary>
    /// Called after a successful claim without a null check, so it must be set before a claim can
    /// happen.
    /// </summary>
    public Action ExtraAction;
    public override void Start2()
    {
        base.Start2();
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_big");
        bg.transform.localScale = new Vector3(1f, 1.1f, 1f);
        List<string> tipStr = new List<string>();

        tipStr.Add("libao3");
        tipStr.Add("libao2");
        tipStr.Add("libao1");
        // English uses a shifted position and a wrap width of 110 instead of 120.
        if (GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-45.27166f, 11.85558f, -1), "tip",
            string.Format(MLString.JiangLi_DanBi_Tip, MLString.COMMON_YELLOW + Config.YuanBao + MLString.COMMON_WHITE), Color.white
            , FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 110, 0);
        }
        else
        {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-48.55581f, 11.85558f, -1), "tip",
            string.Format(MLString.JiangLi_DanBi_Tip, MLString.COMMON_YELLOW + Config.YuanBao + MLString.COMMON_WHITE), Color.white
            , FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120, 0);
        }
        
        int num = 0;
        float y = -2.737055f;
        // YuanBao and Gold each take one icon; every count sprite reads "x" plus the amount.
        if (Config.Reward.YuanBao > 0)
        {
            GameObject icon = ComUICtrl.CreateYuanBao(bg.gameObject, new Vector3(_xStart + _xDis * num, y, -1f));
            icon.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            _list.Add(icon);
            ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1),
                      "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + Config.Reward.YuanBao);
            num++;
        }
        if (Config.Reward.Gold > 0)
        {
            GameObject icon = ComUICtrl.CreateGold(bg.gameObject, new Vector3(_xStart + _xDis * num, y, -1f ));
            icon.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            _list.Add(icon);
            ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f , - 6.872525f, -1f),
                      "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + Config.Reward.Gold);
            num++;
        }
        // Dictionary rewards take one icon per entry; ids are read with the indexer, so an id
        // missing from game data throws KeyNotFoundException.
        if (Config.Reward.EquipScrap != null && Config.Reward.EquipScrap.Count > 0)
        {
            foreach (var item in Config.Reward.EquipScrap)
            {
                // Scraps are drawn from the Equip table and labelled with the scrap tag below the
                // icon.
                GameObject icon = ComUICtrl.CreateEquipScrap(bg.gameObject, GameDataMng.GameInfo.Equip[item.Key], new Vector3(_xStart + _xDis * num, y));
                ComUICtrl.CreatText(icon, new Vector3(0, -12.5f), "SuiPianFlag", "<" + MLString.SUI_PIAN + ">", Color.white
                     , FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                icon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                _list.Add(icon);
                ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1f),
                          "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                num++;
            }
        }
        if (Config.Reward.Equip != null && Config.Reward.Equip.Count > 0)
        {
            foreach (var item in Config.Reward.Equip )
            {
                GameObject icon = ComUICtrl.CreateEquip(bg.gameObject, GameDataMng.GameInfo.Equip[item.Key], new Vector3(_xStart + _xDis * num, y));
                icon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                _list.Add(icon);
                ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1),
                          "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                num++;
            }
        }
        if (Config.Reward.Card != null && Config.Reward.Card.Count > 0)
        {
            foreach (var item in Config.Reward.Card)
            {
                GameObject icon = ComUICtrl.CreateWuJiang(bg.gameObject, GameDataMng.GameInfo.CardAllInfo[item.Key], new Vector3(_xStart + _xDis * num, y));
                icon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                _list.Add(icon);
                ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1),
                          "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                num++;
            }
        }
        if (Config.Reward.CShred != null && Config.Reward.CShred.Count > 0)
        {
            foreach (var item in Config.Reward.CShred)
            {
                GameObject icon = ComUICtrl.CreateHuFu(bg.gameObject, GameDataMng.GameInfo.CardAllInfo[item.Key], new Vector3(_xStart + _xDis * num, y));
                ComUICtrl.CreatText(icon, new Vector3(0, -12.5f), "HuFuFlag", "<" + MLString.HU_FU + ">", Color.white
                    , FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                icon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                _list.Add(icon);
                ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1),
                          "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                num++;
            }
        }
        if (Config.Reward.Item != null && Config.Reward.Item.Count > 0)
        {
            foreach (var item in Config.Reward.Item)
            {
                GameObject icon = ComUICtrl.CreateItem(bg.gameObject, GameDataMng.GameInfo.Item[item.Key], new Vector3(_xStart + _xDis * num, y));
                icon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                _list.Add(icon);
                ComUICtrl.CreateNumSprite(icon, new Vector3(12.22908f,  - 6.872525f, -1),
                          "ImageNum/SignInNum", 15, NumberSprite.Align.Right).SetNumber("x" + item.Value);
                num++;
            }
        }
        TexButton btn = ComUICtrl.CreateTexButton(gameObject, new Vector3(43.02935f, y - 3.061278f), null, MLString.LING_QU, "CommonBtnUI/button_H");
        _btnDisable = (()=>
        {
            btn.Text = MLString.YI_LING_QU;
            btn.controlIsEnabled = false;
        });
        // Enabled only when IsReceived is 0, the activity's DanbiChongzhi config exists, and this
        // tier's YuanBao appears among its values; e.g. tier 100 with values {50, 100} is enabled
        // if unclaimed.
        btn.controlIsEnabled = Config.IsReceived == 0 && GameDataMng.UserInfo.Activity.Config.DanbiChongzhi != null &&
            GameDataMng.UserInfo.Activity.Config.DanbiChongzhi.YuanBao.Values.ToList().IndexOf(Config.YuanBao) != -1;
        if(btn.controlIsEnabled)
        {
            // The claim handler is attached only to an enabled button.
            btn.ButtonCallBack = Reward;
        }
        // A claimed tier shows the claimed text; an unclaimed tier missing from the config stays
        // disabled with the claim text.
        if(Config.IsReceived == 1)
        {
            _btnDisable();
        }
    }
    /// <summary>
    /// Sends awardDanBi with the tier amount as "yuanbao"; only a "Succeed" result opens the chest
    /// under the enclosing DanBiChongZhiPage at z -220, and any other result does nothing here.
    /// </summary>
    private void Reward()
    {
        new WebRequest("TaskNovice","awardDanBi",msg =>
                       {
                           if ((string)msg["result"] == "Succeed")
                           {
                               DanBiChongZhiPage page = PageBase.GetParent<DanBiChongZhiPage>(gameObject);
                               BaoXiang chest = MyPanelBase.CreatePanel<BaoXiang>(page.transform, new Vector3(0, 0, -220));
                               chest.SetData(Config.Reward, _btnDisable);
                               ExtraAction();
                           }
                       },"yuanbao",Config.YuanBao.ToString());
    }
}
