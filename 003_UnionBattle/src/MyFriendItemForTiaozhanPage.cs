/*
 * Couples a list-row data object with its on-screen row for choosing a friend. CreateItem binds a
 * FriendInfo and a choose callback into a proxy, then reuses or creates the
 * MyFriendItemForTiaozhanPageImp row. The row reads the friend info back through that proxy, and
 * pressing the row's button hands the proxy to OnChooseAction.
 */
using UnityEngine;

public class MyFriendItemForTiaozhanPage : UIListObjectProxy {
    private FriendInfo m_friendInfo;
    public FriendInfo friendInfo {
        get {
            return m_friendInfo;
        }
    }
    public bool choosed = false;
    public System.Action<MyFriendItemForTiaozhanPage> OnChooseAction;
    /// <summary>
    /// When imp is null, a new row is created, bound and written back through ref, so the caller
    /// can keep it and pass it in again. A non-null imp is attached as is, without ApplySetting in
    /// this method.
    /// </summary>
    public static MyFriendItemForTiaozhanPage CreateItem(FriendInfo friendInfo, System.Action<MyFriendItemForTiaozhanPage> OnChooseAction, ref IUIListObject imp) {
        MyFriendItemForTiaozhanPage lg = new MyFriendItemForTiaozhanPage();
        lg.m_friendInfo = friendInfo;
        lg.OnChooseAction = OnChooseAction;
        if (imp == null) {
            MyFriendItemForTiaozhanPageImp goblin = ComUICtrl.CreateComponent<MyFriendItemForTiaozhanPageImp>(null, Vector3.zero);
            goblin.ApplySetting(lg);
            imp = goblin;
        }
        lg.SetImplement(imp);
        return lg;
    }

    public void setChoose(bool b) {
        choosed = b;
        // The cast requires the attached row to be a MyFriendItemForTiaozhanPageImp; any other
        // implementation throws InvalidCastException.
        MyFriendItemForTiaozhanPageImp m_goblinImp = ((MyFriendItemForTiaozhanPageImp)m_UIListObjImp);
        m_goblinImp.setChoose(b);
    }

    protected override void OnPrepareItem() {
        MyFriendItemForTiaozhanPageImp m_goblinImp = (MyFriendItemForTiaozhanPageImp)m_UIListObjImp;
        m_goblinImp.ApplySetting(this);
    }
}

public class MyFriendItemForTiaozhanPageImp : MyFriendItemBase {
    /// <summary>
    /// Reads through m_itemInfo, so it throws NullReferenceException until ApplySetting has stored
    /// a proxy.
    /// </summary>
    protected override IItemFriendInfo friendInfoBase {
        get {
            return m_itemInfo.friendInfo;
        }
    }

    MyFriendItemForTiaozhanPage m_itemInfo;
    TexButton chooseBtn;

    public void ApplySetting(MyFriendItemForTiaozhanPage mfi) {
        m_itemInfo = mfi;

        // Before the row has started, nothing is refreshed here. Once it has started, the new data
        // is pushed to the controls at once.
        if (m_started) {
            updateCtrls();
        }
    }

    public override void aAwake() {
        base.aAwake();
        chooseBtn = CreateRightButton(MLString.YAO_QING, null);
    }

    public override void updateCtrls() {
        base.updateCtrls();
        // The callback is reassigned on every refresh, so it always reports the proxy currently
        // held in m_itemInfo.
        chooseBtn.ButtonCallBack = () => {
            m_itemInfo.OnChooseAction(m_itemInfo);
        };
    }

    public void setChoose(bool b) {
    }

}
