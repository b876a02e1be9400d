/*
 * Read-only pair of a card's config and its held fragment count, which HuFuPage sorts and HuFuNode
 * displays.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// 一个和符在页面上显示的结构体
/// </summary>
public class HuFuStu {
    private CardOrgAttr _cardInfo;
    private int _holdNum;

    public HuFuStu(CardOrgAttr cardInfo, int holdNum) {
        this._cardInfo = cardInfo;
        this._holdNum = holdNum;
    }

    public CardOrgAttr CardInfo {
        get { return _cardInfo; }
    }

    public int HoldNum {
        get { return _holdNum; }
    }
}
