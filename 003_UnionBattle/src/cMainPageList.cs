/*
 * Builds the main page: a fixed control panel, a horizontal snapping strip of the player's
 * deployed cards with dimmed previews of the neighbouring cards above it, and a background
 * particle effect. Each frame, Update drives two timers. An idle timer auto-advances the strip
 * back and forth, and a wind timer briefly shows a wind effect whose direction has the opposite
 * sign to the scroll delta. SnapDelegate links the strip to these timers by refreshing the
 * previews, resetting the idle timer and setting the next auto-advance direction. On start the
 * page also requests the boss daily award, or the season award when the daily one is already
 * marked, and chains their dialogs into ranking pages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class cMainPageList : PageBase {

    /// <summary>
    /// Static, so mainMenuPreloadEffects acts only for the first main page created in a run.
    /// </summary>
    static bool s_preloadEffects = false;

    /// <summary>
    /// Seconds the strip must sit idle before it auto-advances by one item.
    /// </summary>
    private const float deltaTime = 4.0f;
    private const float WIND_DELAY_TIME = 1.0f;
    private UIScrollList scrollList = null;
    private Goblin leftImg = null;
    private Goblin rightImg = null;
    private int lastSnapIndex = 0;
    /// <summary>
    /// Snap indices before and after the latest snap; their order sets oriten.
    /// </summary>
    private int curSnapIndex = 1;
    private GameObject m_bgParticle;
    private GameObject m_bgWindForce;
    private float oldScrollDelta = 0.0f;
    private int windDirection = 0;
    private List<MainCardItem> GB_CardList = new List<MainCardItem>();
    private int oriten = 1;
    private float leftTime = deltaTime;
    private float windDeltaTime = WIND_DELAY_TIME;
    #region UI
    public override string BG_Name { get { return "CommonBg/LoadingUIBG"; } }
    public override bool BG_Black { get { return false; } }

    private IEnumerator Test(){
        yield return new WaitForSeconds(5.0f);
        MyDebug.LogError("hehehehe");
    }

    public override void Start()
    {
        base.Start();
        MainMenuMeths.InitEditGroup();

        MainMenuMeths.Inst.CreateTempDisableInputBtn(0.8f);
        
            foreach(var pair in GameDataMng.GameInfo.ZhaoMuGoodCards){
            }
         
        CreateFixedUI();
        CreateDuiWu();
        CreateFirefly();
        if(GameDataMng.UserInfo.BossDayAward == 0){
            WebRequestHelper.HuoDeBossDayAward(GetDailyReward);
        }
        else if(GameDataMng.UserInfo.BossSeasonAward == 0){
            WebRequestHelper.GetBossSeasonAward(GetSeasonReward);
        }
        mainMenuPreloadEffects();
    }

    protected override void Update()
    {
        base.Update();
        updateMainParticles();

        // The idle countdown runs only while the list has at least two items and is neither
        // dragged, moving nor auto-scrolling. Once it reaches zero, only SnapDelegate resets it.
        if(scrollList != null && scrollList.Count > 1 && !scrollList.IsScrolling && !scrollList.ListMoved && !scrollList.AutoScrolling)
        {
            leftTime -= Time.deltaTime;
            if(leftTime <= 0)
            {
                int curIndex = scrollList.SnappedItem.Index;
                // Reverses at the ends: with 3 items and oriten +1 at index 2, the direction flips
                // to -1 and the strip moves to index 1, giving a back-and-forth sweep.
                if(((oriten > 0) && (curIndex == scrollList.Count - 1)) ||
                    ((oriten < 0) && (curIndex == 0)))
                {
                    oriten *= -1;
                }
                scrollList.ScrollToItem(curIndex + oriten, 2.0f);
            }
        }
    }

    /// <summary>
    /// A non-zero Type shows the PVP award panel and stops; otherwise a zero RewardID shows
    /// nothing. The panel's and the dialog's second action both request the season list and feed it
    /// to GetSeasonReward, so the season dialog can follow the daily one.
    /// </summary>
    private void GetDailyReward(JsonData msg) {
        DailyRankConfig info = GameDataMng.JsonToObject<DailyRankConfig> (msg);
        if (info.Type != 0) {
            BossRewardPVPPanel pvp = MyPanelBase.CreatePanel<BossRewardPVPPanel> (transform, new Vector3 (0, 0, -340));
            pvp.SetData ("BtnTexture/zi_meirizhanbao", string.Format(MLString.ZUO_RI_PAI_MING_CHA_KAN, info.Rank), 
                MLString.CHA_KAN_PAI_MING, DailyRankAction_PVP, ()=>{WebRequestHelper.GetBossSeasonList(GetSeasonReward);});
            pvp.MiliTary = info.Military;
            return;
        }
        if (info.RewardID==0) {
			return;
		}
        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZUO_RI_PAI_MING_CHA_KAN, info.Rank), 
            MLString.CHA_KAN_PAI_MING, DailyRankAction, MLString.GUAN_BI, 
            ()=>{WebRequestHelper.GetBossSeasonList(GetSeasonReward);}, -501, false, MLString.MeiRiZhanBao);
    }

    private void GetSeasonReward(JsonData msg) {
        // Show arrives as a string and is parsed, so a non-numeric value makes int.Parse throw.
        // The dialog appears only when Show is 1 and the stored DailyRank is non-zero.
        int status = int.Parse ((string)msg ["Show"]);
        if (status != 1 || GameDataMng.UserInfo.DailyRank == 0)
			return;
        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.SAI_JI_PAI_MING_CHA_KAN, GameDataMng.UserInfo.DailyRank), 
            MLString.ZUI_ZHONG_PAI_MING, SeasonRankAction, MLString.GUAN_BI, null, -501, false, MLString.ZuiZhongZhanBao);
    }

    private void DailyRankAction() {
        DailyRank (delegate(JsonData msg) {
            DailyRankInfo info = GameDataMng.JsonToObject<DailyRankInfo> (msg);
            PagesRoot.CreatePageAtRoot<DailyRankPanel> ().Init (info,MainMenuMeths.Inst.SetBtnMainZhuYe);
        });
    }
    private void DailyRankAction_PVP() {
        DailyRankPVP (delegate(JsonData msg) {
            DailyRankInfo info = GameDataMng.JsonToObject<DailyRankInfo> (msg);
            // The panel expects a function, so the main-button reset is wrapped in a lambda that
            // returns null.
            PagesRoot.CreatePageAtRoot<DailyRankPVPPanel> ().Init (info, (x) => {MainMenuMeths.Inst.SetBtnMainZhuYe(); return null;});
        });
    }

    private static void DailyRank(System.Action<JsonData> callback){
        WebRequestHelper.DailyPaiMing (callback);
    }
    private static void DailyRankPVP(System.Action<JsonData> callback){
        WebRequestHelper.DailyPaiMing (callback);
    }

    private void SeasonRankAction() {
        BossRankPage page = PagesRoot.CreatePageAtRoot<BossRankPage> ();
        page.Init(MainMenuMeths.Inst.SetBtnMainZhuYe);
        page.RankType = 1;
    }

    public override void OnDestroy(){
        base.OnDestroy();
    }

    private void CreateFixedUI(){
        MainPageMeths mainUI = MyPanelBase.CreatePanel<MainPageMeths>(transform, new Vector3(0f, 1.788284f, -5f));
    }

    private GameObject CreateGameObj(string name)
    {
        return new GameObject(name){ transform = { parent = this.transform } };
    }

    /// <summary>
    /// Runs on every snap. Each neighbour preview is tinted grey at 120/255 (about 0.47) and given
    /// that neighbour's card texture, or made fully transparent when the snapped card has no
    /// neighbour on that side. It then restarts the idle timer and makes auto-advance continue in
    /// the direction of the last move: snapping from 3 to 2 gives -1, and from 2 to 3 gives +1.
    /// </summary>
    private void SnapDelegate( IUIListObject obj)
    {
        MainCardItem mainCardItem = (MainCardItem)obj;
        lastSnapIndex = curSnapIndex;
        curSnapIndex = mainCardItem.Index;
        float colorValue = 120 / 255.0f;
        if(mainCardItem.preCardInfo != null)
        {
            leftImg.SetCellColor(new Color(colorValue, colorValue, colorValue, 1.0f), 0, 0);
            leftImg.SetCellTexture("Cards/" + mainCardItem.preCardInfo.Image, 0, 0, 0.5f);
        }
        else
        {
            leftImg.SetCellColor(Color.clear, 0, 0);
        }
        if(mainCardItem.nextCardInfo != null)
        {
            rightImg.SetCellColor(new Color(colorValue, colorValue, colorValue, 1.0f), 0, 0);
            rightImg.SetCellTexture("Cards/" + mainCardItem.nextCardInfo.Image, 0, 0, 0.5f);
        }
        else
        {
            rightImg.SetCellColor(Color.clear, 0, 0);
        }
        leftTime = deltaTime;
        oriten = lastSnapIndex > curSnapIndex ? -1 : 1;
    }
    private void CreateDuiWu()
    {
        scrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(-34.85904f, 4.743057f), "ScrollList", new Vector2(210, 100), false, UIScrollList.ORIENTATION.HORIZONTAL, 80f);
        scrollList.snap = true;
        scrollList.AddItemSnappedDelegate(SnapDelegate);

        //上半部分
        float y = 117.1251f;
        // Both previews start with the first deployed card's image, so usedCards must hold at
        // least one card here; SnapDelegate replaces these images later.
        leftImg = Goblin.CreateSimple(scrollList.transform, new Vector3(-26.19693f, y, -4f), "Cards/" + GameDataMng.UserInfo.usedCards[0].Image);
        leftImg.transform.localScale = new Vector3(0.91866f, 0.91866f, 1f);
        rightImg = Goblin.CreateSimple(scrollList.transform, new Vector3(36.87061f, y, -4f), "Cards/" + GameDataMng.UserInfo.usedCards[0].Image);
        rightImg.transform.localScale = new Vector3(0.91866f, 0.91866f, 1f);

        bool canShowCards = false;
        // Cards are listed only when both guide keys 0 and 1000 are recorded; otherwise the strip
        // stays empty and Update's auto-advance never starts.
        if(GameDataMng.UserInfo.Guide.ContainsKey(0) && GameDataMng.UserInfo.Guide.ContainsKey(1000)){
            canShowCards = true;
        }
        if(canShowCards)
        {
            // Each item carries its previous and next card so SnapDelegate can draw the previews
            // without looking up neighbours; the first item is given no previous card and the last
            // no next card.
            for(int i = 0; i < GameDataMng.UserInfo.usedCards.Count; i++)
            {
                MainCardItem mainCardItem = ComUICtrl.CreateComponent<MainCardItem>(null, Vector3.zero);
                if(i > 0)
                    mainCardItem.preCardInfo = GameDataMng.UserInfo.usedCards[i - 1];
                mainCardItem.cardInfo = GameDataMng.UserInfo.usedCards[i];
                if(i < GameDataMng.UserInfo.usedCards.Count - 1)
                    mainCardItem.nextCardInfo = GameDataMng.UserInfo.usedCards[i + 1];
                scrollList.AddItem(mainCardItem);
            }
        }
        scrollList.ScrollToItem(0, 0);
    }

    /// <summary>
    /// An empty slot (null card) gets an add icon when its position is below CurUsingCardCnt and a
    /// lock icon otherwise. With CurUsingCardCnt 3, slot 2 shows add and slot 3 shows lock.
    /// </summary>
    private CardBig CreateOneCard_2(int cnt, OneCardInfo cardInfo)
    {
        CardBig card = ComUICtrl.CreateComponent<CardBig>(transform, new Vector3(0f, 45.13356f, -1f));
        card.Init(cardInfo);
        if (cardInfo == null) {
            if (cnt < GameDataMng.UserInfo.CurUsingCardCnt) {
                Goblin.CreateSimple (card.transform, new Vector3 (0f, 0f, -1f), "MainPageInfo/icon_Add");
            }
            else {
                Goblin.CreateSimple (card.transform, new Vector3 (0f, 0f, -1f), "MainPageInfo/icon_Lock");
            }
        }
        return card;
    }

    private Goblin CreateOneCard(int cnt, OneCardInfo cardInfo)
    {
        Goblin card = null;
        if(cardInfo != null)
        {
            card = Goblin.CreateSimple(transform,Vector3.zero,"CardMid/"+cardInfo.Image);

            if(cardInfo.Grade > 0)
            {
                CreateStarsAndGrade(card.transform, cardInfo);
            }
        }
        else
        {
            card = Goblin.CreateSimple(transform,Vector3.zero,"CardMid/no_card");
            if(cnt < GameDataMng.UserInfo.CurUsingCardCnt)
            {
                Goblin.CreateSimple(card.transform, new Vector3(0f, -9.594343f, -1f), "MainPageInfo/icon_Add");
            }
            else
            {
                Goblin.CreateSimple(card.transform, new Vector3(0f, -9.594343f, -1f), "MainPageInfo/icon_Lock");
            }
        }
        return card;
    }

    private Vector3 CalculateScale(float x)
    {
        // Scale decays exponentially with distance from 0: x 0 gives 0.9759, and x 140 gives e^-1
        // times that, about 0.359.
        float s = Mathf.Exp(Mathf.Abs(x) * -1 / 140.0f);
        return new Vector3(s, s, s) * 0.9758579f;
    }

	private void CreateStarsAndGrade(Transform parent, OneCardInfo cardInfo)
	{
        float xPos = -8.191761f;
        float offsetMain = 2.5f;
        // One star per grade point, 2.5 apart starting at x -8.19; grade 3 puts stars at -8.19,
        // -5.69 and -3.19.
        for(int i = 0; i < cardInfo.Grade; i++)
        {
            Goblin.CreateSimple(parent, new Vector3(xPos + offsetMain * i, -8.496669f, -1f), "comm/star_Main").transform.localScale = new Vector3(0.6666667f, 0.6666667f, 1f);
		}
    }

    private void CreateFirefly()
    {
        m_bgParticle = Instantiate(Resources.Load("Particles/bg_ui_par")) as GameObject;
        m_bgParticle.transform.parent = this.transform;
        // The wind child is optional; without it WindForce returns at once and the wind logic does
        // nothing.
        Transform windTransform = m_bgParticle.transform.FindChild("windforce");
        if(windTransform != null)
        {
            m_bgWindForce = windTransform.gameObject;
        }
        if(m_bgWindForce != null)
            WindForce(0);
    }

    /// <summary>
    /// Zero hides the wind object; a negative direction turns it to -90 degrees and a positive one
    /// to 90, and then shows it. The stored direction tells updateMainParticles that a gust is
    /// running.
    /// </summary>
    public void WindForce(int direction)
    {
        if(m_bgWindForce == null)
            return;
        windDirection = direction;
        float eulerZ = 0;
        if(direction == 0)
        {
            m_bgWindForce.SetActive(false);
            return;
        }
        else if(direction < 0)
        {
            eulerZ = -90;
        }
        else if(direction > 0)
        {
            eulerZ = 90;
        }
        m_bgWindForce.transform.rotation = Quaternion.Euler(m_bgWindForce.transform.rotation.x, eulerZ, m_bgWindForce.transform.rotation.z);
        m_bgWindForce.SetActive(true);
    }

    private void updateMainParticles()
    {
        // While a gust runs, it is switched off after WIND_DELAY_TIME seconds and the timer is
        // rearmed. While none runs, any scroll movement starts one with the opposite sign of
        // ScrollDelta, so a continuous drag produces roughly one-second gusts.
        if(scrollList != null)
        {
            if(windDirection != 0)
            {
                windDeltaTime -= Time.deltaTime;
                if(windDeltaTime <= 0)
                {
                    windDeltaTime = WIND_DELAY_TIME;
                    WindForce(0);
                }
            }
            else
            {
                if(scrollList.ScrollDelta > 0)
                {
                    WindForce(-1);
                }
                else if(scrollList.ScrollDelta < 0)
                {
                    WindForce(1);
                }
            }
        }
    }

    private void mainMenuPreloadEffects()
    {
        if(s_preloadEffects == false)
        {
            s_preloadEffects = true;
        }
    }

    private void preloadGainCardFlash(){
        GameObject gainFlash = Instantiate(Resources.Load("Particles/bgGainCard1")) as GameObject;
        gainFlash.transform.parent = this.transform;
        gainFlash.transform.position = new Vector3(-1.207473f, 42.20898f, 280);
        gainFlash.SetActive(true);
    }

    GameObject trailObj = null;
    /// <summary>
    /// Spawns the level-up particle and, if that loads, a trail that spins three full turns over 1s
    /// and rises from y -220 over 2s, both starting after a 0.5s delay. The trail's shader
    /// brightness then fades from 0.7 to 0 over 0.4s, starting at 0.6s.
    /// </summary>
    private void preloadLevelUpEffect(){
        GameObject lvUp = Instantiate(Resources.Load("Particles/lv_up")) as GameObject;
        if(lvUp != null)
        {
            lvUp.transform.parent = this.transform;
            lvUp.transform.localPosition = new Vector3(0, 0, 15f);
            trailObj = Instantiate(Resources.Load("fbx/lvupTrail")) as GameObject;
            if(trailObj != null)
            {
                trailObj.transform.parent = this.transform;
                trailObj.transform.localPosition = new Vector3(0, 25f, -82.06313f);
                trailObj.transform.localRotation = new Quaternion(0, 0, 0, 0);
                trailObj.transform.localScale = Vector3.one * 5f;
                iTween.RotateTo(trailObj, iTween.Hash("y", 1080, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveFrom(trailObj, iTween.Hash("y", -220, "time", 2f, "delay", 0.5f));
                // iTween calls updateTrailFade by name on this page's object, so renaming that
                // method breaks the fade.
                iTween.ValueTo(gameObject, iTween.Hash("from", 0.7f, "to", 0, "time", 0.4f, "delay", 0.6f, "onUpdate", "updateTrailFade"));
            }
        }
    }

    /// <summary>
    /// Writes the tweened value to the trail material's _LightenMain property; Renderer.material
    /// gives the trail its own material instance.
    /// </summary>
    private void updateTrailFade(float value)
    {
        if(trailObj != null)
        {
            Material mat = trailObj.GetComponent<Renderer>().material;
            mat.SetFloat("_LightenMain", value);
        }
    }
    #endregion
}
