/*
 * Builds one activity notice row in Start2. It looks up the notice for activityID in the player's
 * activity data; if none is found, the row stays empty. Otherwise it creates the title, the date
 * range, and a description label with its value text, then places a separator line below the
 * taller of the two.
 */
using System.Linq;
using UnityEngine;
using LitJson;
public class HuoDongItem : UIListItemContainer
{
    /// <summary>
    /// 得到的信息
    /// </summary>
    string stateInfo;
    //将要显示的活动Id
    public int activityID = 1;
    /// <summary>
    /// Width limit passed for the description value text.
    /// </summary>
    int textMaxLength = 70;
    public override void Start2()
    {
        base.Start2();
        Activity.NoticeInfo info;
        if (GameDataMng.UserInfo.Activity.Notice.TryGetValue(activityID, out info))
        {
            //按照活动Id得到活动名字和开始时间和结束时间
            ComUICtrl.CreatText(this.gameObject, new Vector3(0,0,0), "Name", MLString.TIAOZHAN_ORANGE + info.Title, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
            string timeInterval;
            // A span shorter than Day365seconds shows its start and end dates; anything longer
            // shows the no-limit text instead.
            if ((info.ETime - info.STime) < UserInfoUtils.Day365seconds)
            {
                 timeInterval = string.Format(MLString.ACTIVITY_TIME, MyTime.ConertDataTimeInt(info.STime), MyTime.ConertDataTimeInt(info.ETime));
            }
            else
            {
                timeInterval = MLString.ACTIVITY_TIME_NOLIMITE;
            }
            
            ComUICtrl.CreatText(this.gameObject, new Vector3(0f, -7.717026f, 0f), "Date", MLString.TIAOZHAN_BLUE + timeInterval, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
            //创建两个spriteText
            float level1Y = -12.83891f;
            float level2X = -58.99893f;
            float animalXOrlag = 20.16268f;
            float animalYOrlag = 0f;
            var level1 = ComUICtrl.CreatText(this.gameObject, new Vector3(level2X, level1Y, -5), "Descr", MLString.ACTIVITY_EXPLAIN, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100f);
            var level2 = ComUICtrl.CreatText(level1.gameObject, new Vector3(animalXOrlag, 0, 0), "ActivityExplainValue", info.Descr, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, textMaxLength);
            // The taller of label and value sets how far the separator drops.
            animalYOrlag += Mathf.Max(level1.boundary.y, level2.boundary.y);

            // Separator y = level1Y − height × scale − 3. For example, height 10 and scale 1 give
            // −12.84 − 10 − 3 = −25.84.
            var tex =  Goblin.CreateSimple(transform, new Vector3(0, level1Y - animalYOrlag * level1.transform.localScale.x - 3), "CommonBtnUI/BaiXian", null, GBE_Anchor.TopCenter);
            tex.transform.localScale = new Vector3(0.95f, 1, 1);
        }

    }
}
