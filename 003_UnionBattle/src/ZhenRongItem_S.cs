/*
 * Wraps a lazily created card view in a list item, with an optional glow and a selection
 * highlight. Each read of CardCommon removes any existing glow and, when WantGuang is set, adds a
 * fresh one whose punch-scale tween calls DestroyObj on it when done. The Selected setter builds
 * the highlight once a card exists, then sets its visibility and whether it fades.
 */
using UnityEngine;

public class ZhenRongItem_S : UIListItemContainer
{

    // 武将主图
    CardCommon _cardBase;

    /// <summary>
    /// 武将图
    /// </summary>
    public CardCommon CardCommon { get { 
        // The card view is created on the first read; every later read returns the same instance.
        if (_cardBase == null)
        {
            _cardBase = ComUICtrl.CreateComponent<CardCommon>(this.transform, Vector3.zero);
        }

        if (WantGuang)
        {
            if (guang != null)
            {
                // Any earlier glow is removed first, so repeated reads leave at most one glow that
                // this item still references.
                MonoBehaviour.Destroy(guang.gameObject);
            }
            guang = Goblin.CreateSimple(_cardBase.transform, new Vector3(0, 0, 5f), "GainCardInfo/guang");
            guang.transform.localScale = new Vector3(1.225195f, 1.225195f,1f);
            // Punches the glow to 2× over 1.5 seconds; on completion the tween calls DestroyObj on
            // this object and passes the glow as the parameter.
            iTween.PunchScale(guang.gameObject, iTween.Hash("x", 2, "y", 2,"time", 1.5f, "onComplete", "DestroyObj", "onCompleteTarget", this.gameObject, "onCompleteParams", guang.gameObject));
        }
        else
        {
            if (guang != null)
            {
                MonoBehaviour.Destroy(guang.gameObject);
            }
        }
        
        return _cardBase; } }

    Goblin _blackCover;
    FadeInAndOut _coverFadeInAndOut;

    public bool IsGlitter = false;

    public bool WantGuang = false;
    Goblin guang; 
    private void DestroyObj(GameObject obj)
    {
        if (obj != null)
        {
            MonoBehaviour.Destroy(obj);
        }
    }
    /// <summary>
    /// 选中
    /// </summary>
    public bool Selected
    {
        set
        {
            // Setting Selected before CardCommon has been read has no effect.
            if (_cardBase == null) return;
            if (_blackCover == null)
            {
                _blackCover = Goblin.CreateSimple(this.transform, gbd_CommonBg.HighLightBorder, gbd_comm.CommonCard.Cells[2].SizeRect,
                    "HighLight");
                _blackCover.transform.localScale = _cardBase.transform.localScale;
                _blackCover.transform.localPosition = new Vector3(0, 0, -0.6f);
                _coverFadeInAndOut = _blackCover.gameObject.AddComponent<FadeInAndOut>();
            }

            // The fade runs only for an empty card (no CardInfo) that is not selected, and only
            // when IsGlitter is on.
            _coverFadeInAndOut.IsExecute = _cardBase.CardInfo == null && !value && IsGlitter;

            // Deselecting makes the highlight fully transparent instead of removing it.
            _blackCover.SetCellColor(value ? Color.white : new Color(1, 1, 1, 0), 0, 0);
        }
    }

    void Update()
    {       
    }
}
