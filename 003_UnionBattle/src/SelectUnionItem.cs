/*
 * A list row that shows one union's name and count on an image button and passes that union's ID
 * to SelectAction when pressed. Start2 builds the button and both labels. Init fills them from a
 * SelectUnionInfo, or blanks them and drops the button callback when given null.
 */
using System;
using UnityEngine;

/// <summary>
/// 运营列表item
/// </summary>
public class SelectUnionItem : UIListItemContainer
{
    private SpriteText _unionName;
    private SpriteText _unionNum;
    private ImageButton _btn;

    public Action<int> SelectAction;

    /// <summary>
    /// 用联盟信息初始化,名字颜色表示这个联盟的敌对状态
    /// </summary>
    /// <param name="unionInfo"></param>
    public void Init(SelectUnionInfo unionInfo = null)
    {
        if (!m_started) Start();
        if (unionInfo == null)
        {
            _unionName.Text = _unionNum.Text = string.Empty;
            _btn.ButtonCallBack = null;
            return;
        }
        // The name is prefixed with a colour tag picked by whether FuChou is 1, so hostile unions
        // stand out in the list.
        _unionName.Text = (unionInfo.FuChou == 1 ? "[#ff0000]" : "[#ffffff]") + unionInfo.Name;
        _unionNum.Text = unionInfo.Num.ToString();
        if (SelectAction != null)
        {
            // The callback is attached only if SelectAction is already set at this point, so
            // assign it before Init. The lambda captures this unionInfo's ID.
            _btn.ButtonCallBack = () => Callback(unionInfo.ID);
        }
    }

    public override void Start2()
    {
        base.Start2();

        // The background alternates by the parity of the list's item count when the row is built.
        // For example, a count of 3 picks itemBg_1.
        _btn = ComUICtrl.CreateImageButton(gameObject, Vector3.zero, "Union/Transport/itemBg_" + GetScrollList().Count % 2);

        _unionName = ComUICtrl.CreatText(_btn.gameObject,
            new Vector3(-19, 0.4f, -1), "UnionName", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        _unionNum = ComUICtrl.CreatText(_btn.gameObject,
                            new Vector3(19, 0.4f, -1), "UnionNum", string.Empty,
                            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

    }

    private void Callback(int unionID)
    {
        if (SelectAction != null)
            SelectAction(unionID);
    }
}
