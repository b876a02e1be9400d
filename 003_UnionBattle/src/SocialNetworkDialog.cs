/*
 * Builds a modal posting panel. Start moves it forward by -501 on z, puts a half-transparent black
 * full-screen backdrop behind it, then adds the box, caption, Content text and send/cancel
 * buttons. Post builds "#AppName#" + Content + download label + URL and posts it through the
 * factory helper. Cancel clears the pending bonus so no reward is claimed.
 */
using UnityEngine;

public class SocialNetworkDialog : MyPanelBase {

	/// <summary>
	/// Start reads this once when it builds the text, so it must be set before Start runs.
	/// OnBindCallback assigns it right after CreatePanel.
	/// </summary>
	public string Content=string.Empty;

	public override void Start ()
	{
		base.Start ();

		transform.Translate(0,0,-501);

		ComUICtrl.CreatBlackBgFullScreen(gameObject,new Vector3(0,0,4),0.5f);

		Goblin root=Goblin.CreateSimple(transform,new Vector3(0,0,-1),"CommonBg/MsgBoxBg");
        Goblin BgText = Goblin.CreateSimple(transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 500, 119), "CommonBg/MsgBoxBgTextBg");
		BgText.transform.localPosition=new Vector3(0,4.06f,-2);


        ComUICtrl.CreatText(root.gameObject, new Vector3(0,25.19f,-1), "Caption", MLString.WEI_BO_FEN_XIANG, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, 100, 0, true);
        // For English, the content text gets a -1.5 offset argument, and other languages use 0.
        float OffsetY = 0; if (GameConfig.Language == LanguageType.EN) OffsetY = -1.5f;
        ComUICtrl.CreatText(root.gameObject, new Vector3(-49, 14.7f, -1), "Content", Content, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, OffsetY, true);

		float posy=-17.4f;
		ComUICtrl.CreateTexButton(root.gameObject, new Vector3(-25, posy, -1), Post, MLString.FA_SONG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1,-1.5f);
		ComUICtrl.CreateTexButton(root.gameObject, new Vector3(25, posy, -1), Cancel, MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1,-1.5f);
	}
	
	void Post()
	{
		string url=string.Empty;

		// If no URL is registered for the current config, url stays empty and the message ends
		// with the download label.
		if(GameDataMng.GameInfo.DownloadUrls.ContainsKey(GameConfig.curConfig))
		{
			url=GameDataMng.GameInfo.DownloadUrls[GameConfig.curConfig];
		}

		SocialNetworkFactory.getSocialNetworkHelper().Post("#" + MLString.GetAppName() + "#" + Content + MLString.WEI_BO_XIAZAIDIZHI + url);
		DestroySelf();
	}

	void Cancel()
	{
		DestroySelf();
        // Resetting Bonus to None makes a later OnPost send no reward request.
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
	}
}
