/*
 * Shows one battle message in the message list, with a system label and the time it happened. For
 * battles the player can answer, it adds a view button and a revenge button. Revenge asks the
 * server for fight info, and startFightInfoUI then shows a cooldown tip, a trap result or the
 * battle. When a battle ends, the message is marked as answered and the list is refreshed.
 */
using System;
using UnityEngine;
using LitJson;

internal class MsgBattleItem : MsgItemBase
{
    public MsgBattle MsgBattle;

    public override void Start2()
    {
        base.Start();


        // setContent returns the offset used to place the buttons below the content; the buttons
        // use it negated as their y.
        var position = setContent(string.Empty);
        var posY = -6.386955f;
        ComUICtrl.CreatText(gameObject, new Vector3(-49.83019f, posY, -2f), "SystemTip", MLString.XI_TONG_XIAO_XI, 
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
            SpriteText.Alignment_Type.Left, 100f, 0f, true);
        showHappenTime(MsgBattle.Time, posY);


        //这里处理点击去后台防止.
        if (MsgBattle.Type != 3 && MsgBattle.NotRevenge == true && MsgBattle.UserID != GameDataMng.UserInfo.ID)
        {
        // The buttons appear only when the type is not 3, NotRevenge is true and the sender is not
        // the current user.
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(0, -position,-1f),
            () => { WebRequestHelper.GetPlayerInfo(MsgBattle.UserID, MainMenuMeths.Inst.LookPlayerInfo); },
            MLString.CHA_KAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle,
            FontSize.None, 30);

        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(38.77125f, -position, -1f),
            () => { WebRequestHelper.TaoFaInfo(MsgBattle.UserID, "pingLuan", "1", startFightInfoUI); },
            MLString.FU_CHOU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle,
            FontSize.None, 30);

        }
    }

    private void startFightInfoUI(JsonData msg)
    {
        // An AmbushCooling key in the reply stops the flow with a tip, and no battle is started.
        if (msg.ContainsKey("AmbushCooling"))
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
            tip.SetData(MLString.AMBUSH_COOLING, 2.5f);
            return;
        }

        var info = GameDataMng.JsonToObject<BattleInfo>(msg);
        // Ambush == 1 shows the trap panel instead of a battle. The gold figure uses its absolute
        // value, so an AddGold of -30 displays as 30.
        if (info.Ambush == 1)
        {
            var trappedPage = PagesRoot.CreatePage<TrappedPanel>();
            trappedPage.SetData(String.Format(MLString.FIGHTRESULT_XIANJING_TIPS, Mathf.Abs(info.reward.AddGold)));
            trappedPage.transform.localPosition = new Vector3(0, 0, -320f);

            return;
        }

        //添加战斗界面.
        PagesRoot.CreatePage<BattlePage>().init(info, () =>
        {
            // This callback runs when the battle page finishes: it reopens the message page at
            // root on the Battle tab.
            MainMenuMeths.requestMsg = MainMenuMeths.RequestMsg.neverQuest;
            PagesRoot.CreatePageAtRoot<MsgPage>().StartPanel = MsgPage.MsgType.Battle ;

            //重新排序 有新消息出现.
            var msgs = GameDataMng.UserInfo.MsgBattles.msgList;
            // Uses Equals to find this message, and stops at the first match.
            for (int i = 0; i < msgs.Count; i++)
            {
                if (msgs[i].Equals(MsgBattle))
                {
                    // Clearing NotRevenge makes the condition in Start2 fail next time, so the
                    // view and revenge buttons are no longer shown for this message.
                    MsgBattle.NotRevenge = false;
                    msgs[i] = MsgBattle;
                    break;
                }
            }
            GameDataMng.UserInfo.MsgBattles.msgList = msgs;
            GameDataMng.UserInfo.MsgBattles.addNewMsg(msgs, true);

        }, FightFromType.WanJiaZhanDou,true);
    }
}
