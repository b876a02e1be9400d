using UnityEngine;

/// <summary>
/// The licence agreement shown once on the login page: the terms in an EulaPanel with its tick box,
/// and a confirm button that only closes the page, and records the agreement, while the box is
/// ticked.
/// </summary>
public class EulaPage : MyPanelBase
{
    private EulaPanel eula;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.7f);
        eula = EulaPanel.CreateEulaPanel(transform, new Vector3(0f, 0f, -1f), new Vector3(0f, 30f, 0f), new Vector3(0f, -28f, 0f));
        eula.initContent(null, null);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -48f, -10f), OnAgree, MLString.QUE_DING);
    }

    private void OnAgree()
    {
        if (!eula.hasCheck)
        {
            return;
        }
        UserPrefsSetting.ReadEula = true;
        DestroySelf();
    }
}
