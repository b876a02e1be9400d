/*
 * A list entry that holds one card and points to a shared WuJiangNodeBase row that displays it.
 * The row is attached with SetImplement, and OnPrepareItem rebinds it to this proxy's card. The
 * IUIEffectList members pass slide animations and the stop flag on to the row when it is a
 * WuJiangNodeBase.
 */
using System;

public class WuJiangNodeProxyBase : UIListObjectProxy, IUIEffectList
{
    protected OneCardInfo m_CardInfo;
    public WuJiangNodeProxyBase() : base() { }

    /// <summary>
    /// 数据源
    /// </summary>
    public OneCardInfo CardInfo
    {
        get { return m_CardInfo; }
    }

    public static WuJiangNodeProxyBase CreateItem(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        WuJiangNodeProxyBase rtm = new WuJiangNodeProxyBase();
        rtm.m_CardInfo = cardInfo;
        // A row passed in is reused; otherwise a new row is made, given Index -1, and written back
        // through ref so the caller can reuse it.
        if (imp == null)
        {
            imp = WuJiangNodeBase.CreateItem(cardInfo, null);
            imp.Index = -1;
        }
        rtm.SetImplement(imp);
        return rtm;
    }

    /// <summary>
    /// Rebinds the shared row to this proxy's card and makes this proxy its owner.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((WuJiangNodeBase)m_UIListObjImp).ApplyCardSetting(this);
    }

    #region IUIEffectList

    public  void MoveToLeft(float delay)
    {
        WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
        if (impl != null)
            impl.MoveToLeft(delay);
    }

    public  void MoveToRight(float delay)
    {
        WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
        if (impl != null)
            impl.MoveToRight(delay);
    }

    public  void MoveFromLeft(float delay)
    {
        WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
        if (impl != null)
            impl.MoveFromLeft(delay);
    }

    public  void MoveFromRight(float delay)
    {
        WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
        if (impl != null)
            impl.MoveFromRight(delay);
    }

    public bool IsStop
    {
        get
        {
            WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
            if (impl != null)
                return impl.IsStop;
            // With no row attached, the entry counts as stopped.
            return true;
        }
        set
        {
            WuJiangNodeBase impl = GetImplement() as WuJiangNodeBase;
            if (impl != null)
                impl.IsStop = value;
        }
    }

    #endregion
}
