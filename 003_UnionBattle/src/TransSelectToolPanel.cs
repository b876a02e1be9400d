/*
 * Popup for choosing a transport car before starting an escort. It builds four selectable tiles
 * from entries 1 to 4 of GameInfo.YunLiang.Car. Tapping a tile sets _selectCar, fills in the
 * detail texts and grays the other tiles. Start taps the first tile itself, so a car is always
 * selected before the start button can be pressed. The start button checks VIP, YuanBao and Gold
 * against the selected car and then passes it to YaYunAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class TransSelectToolPanel : MyPanelBase
{
    /// <summary>
    /// Prefix added to each car's Image name when its tile texture is loaded.
    /// </summary>
    const string MainPath = "Union/Transport/";
    UnionTransportPage _parent;

    SpriteText _time;
    SpriteText _reward;
    SpriteText _goods;
    SpriteText _rentPrice;
    YunLiangCar _selectCar;
    SpriteText _vipLimit;
    /// <summary>
    /// Every tile made by CreateOneTool, kept so a selection can gray all the others.
    /// </summary>
    List<Goblin> _gbList = new List<Goblin>();
    /// <summary>
    /// Called with the chosen car once all checks pass; the owner must assign it.
    /// </summary>
    public System.Action<YunLiangCar> YaYunAction;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(), 0.4f);
        float depth = -1f;
        Goblin gbBg = Goblin.Create(transform, "Kuang", new Vector3(0, 4.5f, -1f), gbd_Union.YunLiangKuang);
        ComUICtrl.CreatText(gbBg.gameObject, new Vector3(0, 48.35f, depth), "Title", 
            MLString.UnionTransport_YaYun, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-55.5f, 39.5f, -1.0f), "PleaseSelect", 
            MLString.UnionTransport_XuanZeLiangChe, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,SpriteText.Alignment_Type.Left);

        float posX = -26;
        float posY = -3.5f;
        float offset = 8f;
        _time = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(posX, posY, depth), "Time",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        CreateWhiteLine(_time.transform);
        _reward = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(posX, posY-offset, depth), "Reward",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        CreateWhiteLine(_reward.transform);
        _goods = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(posX, posY - offset*2, depth), "Amount",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        CreateWhiteLine(_goods.transform);
        _vipLimit = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(0, posY-offset*3, depth), "Rent",
            string.Empty,  new Color(1, 0.7529412f, 0), FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        _rentPrice = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(55, -42.5f, depth), "Rent", 
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);

        ComUICtrl.CreateImageButton(gbBg.gameObject, new Vector3(60.5f, 48.5f, depth), "ZhaoMuUI/botton_guanbi", DestroySelf, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        var goblinBtn = CreateOneTool(gbBg.gameObject, new Vector3(-43.5f, 22.0f, depth), GameDataMng.GameInfo.YunLiang.Car[1]);
        CreateOneTool(gbBg.gameObject, new Vector3(-14.5f, 22.0f, depth), GameDataMng.GameInfo.YunLiang.Car[2]);
        CreateOneTool(gbBg.gameObject, new Vector3(14.5f, 22.0f, depth), GameDataMng.GameInfo.YunLiang.Car[3]);
        CreateOneTool(gbBg.gameObject, new Vector3(43.5f, 22.0f, depth), GameDataMng.GameInfo.YunLiang.Car[4]);

        // Runs the first tile's callback so the texts are filled and _selectCar is not null before
        // the start button exists.
        goblinBtn.ButtonCallBack();

        ComUICtrl.CreateTexButton(gbBg.gameObject, new Vector3(0, -39.5f, depth), ()=> {
            // The checks run in order: VIP, then YuanBao (a dialog that leads to recharge), then
            // Gold (a tip). Both currency checks run for every car, so a car with YinLiang 0
            // always passes the Gold check.
            if (_selectCar.Vip > GameDataMng.UserInfo.Vip)
            {
                ComUICtrl.CreatePopTip(MLString.UnionTransport_LackOfVip);
                return;
            }
            if (GameDataMng.UserInfo.YuanBao<_selectCar.YuanBao)
            {
                ComUICtrl.CreateDialog(Parent.gameObject, string.Format(MLString.UnionTrans_YaYun_LackYuanBao, _selectCar.YuanBao), MLString.QUE_DING, () => { MainMenuMeths.Inst.SetChongZhi(); });
                return;
            }
            else if (GameDataMng.UserInfo.Gold < _selectCar.YinLiang)
            {
                ComUICtrl.CreatePopTip(string.Format(MLString.UnionTrans_LackOfYinLiang, _selectCar.YinLiang));
                return;
            }
            YaYunAction(_selectCar);
        }, MLString.UnionTransport_YaYun_Start, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
    }

    void CreateWhiteLine(Transform parent)
    {
        // Underline under a detail row, scaled down to fit the row.
        var whiteLine = Goblin.CreateSimple(parent, new Vector3(26f, -3.3f, 0), "CommonBtnUI/BaiXian");
        whiteLine.transform.localScale = new Vector3(0.8f, 0.6f, 1);
    }

    UnionTransportPage Parent => _parent ?? (_parent = PageBase.GetParent<UnionTransportPage>(gameObject));

    GoblinButton CreateOneTool(GameObject parent, Vector3 pos, YunLiangCar car)
    {
        Goblin tool = Goblin.Create(parent.transform, "Ship", pos, gbd_Union.YunLiangShip);
        tool.SetCellTexture(MainPath+car.Image, 2, 0, 0.5f);
        _gbList.Add(tool);
        ComUICtrl.CreatText(tool.gameObject, new Vector3(0, -15.7f, 0), "ToolName", car.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        
        return GoblinButton.Create(tool, () =>
        {
            _selectCar = car;
            string color = ComUICtrl.ColorTransform(255, 192, 0);
            // The colour tag goes before the format string and a white tag goes before the value,
            // so each label is coloured and its value is white.
            _time.Text = string.Format(color + MLString.UnionTransport_YaYun_ShiJian, "[#ffffff]"+ChangeTimeForm.SetTimeInfo_C(car.Time));
            _reward.Text = string.Format(color + MLString.UnionTransport_YaYun_Reward, "[#ffffff]"+car.Reward.GetStr());
            _goods.Text = string.Format(color + MLString.UnionTransport_ZiZhong_Transported, "[#ffffff]" + car.Goods);
            // The rent is shown in YuanBao when YinLiang is 0, and in YinLiang otherwise.
            _rentPrice.Text = string.Format(color + MLString.UnionTransport_Rent, "[#ffffff]" + ((car.YinLiang==0)? string.Format(MLString.X_YuanBao, car.YuanBao): string.Format(MLString.X_YinLiang, car.YinLiang)));
            // The VIP line is empty for cars with no VIP requirement.
            _vipLimit.Text = _selectCar.Vip>0 ? string.Format(MLString.UnionTransport_VipKaiQi, _selectCar.Vip) : string.Empty;

            // The tapped tile is set to normal and every other tile in _gbList is grayed.
            foreach(Goblin g in _gbList)
            {
                if(g == tool)
                {
                    g.SetCommon();
                }
                else
                {
                    g.SetGray();
                }
            }
        });
    }
}
