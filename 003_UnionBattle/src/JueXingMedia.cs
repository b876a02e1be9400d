/*
 * Builds a card-change scene from the "fbx/jinhua" model, placed under a "WhitePer" object at z
 * -400. Create instantiates the model, attaches this component and calls Init. Init walks the
 * child renderers by name: it hides some planes and uses them as anchors, puts the vice card on
 * Plane01 and the earlier main card on Plane105, and adds a stat panel to Plane24. Two seconds
 * later, ChangeCard adds the current main card on Plane105. Init must store the card and bonus
 * fields first, because ChangeCard and CreateTextPart read them afterwards.
 */
using UnityEngine;

public class JueXingMedia : MonoBehaviour
{
    private OneCardInfo _mainCard;
    private OneCardInfo _viceCard;
    private float _mainCardAtt;
    private float _mainCardDef;
    private float _mainCardHp;

    private float _addAttack;
    private float _addDefence;
    private float _addHp;

    private Renderer _render1;
    protected string ColorGreen { get { return ComUICtrl.ColorTransform(93, 254, 56); } }

    protected string ColorWhite = "[#ffffff]";

    public void Init(OneCardInfo mainCard, OneCardInfo viceCard, float att, float def, float hp,float addAttack,float addDefense,float addHP)
    {
        this._mainCard = mainCard;
        this._viceCard = viceCard;
        this._mainCardAtt = att;
        this._mainCardDef = def;
        this._mainCardHp = hp;
        _addAttack = addAttack;
        _addDefence = addDefense;
        _addHp = addHP;
        short width = 0;
        short height = 0;
        // Each renderer is tested against every name with separate ifs, so a renderer whose name
        // matches none is left untouched.
        var renders = this.GetComponentsInChildren<Renderer>();
        foreach (var render in renders)
        {
            // Reading material gives this renderer its own material instance, so later colour and
            // texture changes stay on this object.
            var RenderMat = render.material;
            var RenderObj = render.gameObject;
            if (render.name == "Plane105")
            {
                var mc = RenderMat.color;
                // Setting alpha to zero hides the plane but keeps its transform, which the cards
                // below use as their anchor.
                mc.a = 0;
                RenderMat.color = mc;
                _render1 = render;
                var card1 = MyPanelBase.CreatePanel<Xunliancard>(render.transform, new Vector3(0, 2, -17.4735f));
                OneCardInfo moha;
                // Chooses the card shown before the change: with ComN above 4 it reloads the same
                // OrgCardID, otherwise OrgCardID minus 200. Either way ComN becomes one less than
                // the main card's; for example, a main card with ComN 5 is first shown as ComN 4.
                if (mainCard.ComN > 4)
                {
                    moha = GameInfoHelp.GetOneCardInfo(mainCard.OrgCardID);
                    moha.ComN = mainCard.ComN - 1;
                }
                else { moha = GameInfoHelp.GetOneCardInfo(mainCard.OrgCardID - 200); }
                moha.ComN = mainCard.ComN - 1;
                card1.Init(moha);
                card1.transform.localScale = new Vector3(0.65f, 0.65f, 1);
                card1.transform.Rotate(90, 0, 0);
                // Runs by method name after 2 seconds; ChangeCard relies on _render1 being
                // assigned just above.
                Invoke("ChangeCard", 2);
            }
            if (render.name == "Plane01")
            {
                var mc = RenderMat.color;
                mc.a = 0;
                RenderMat.color = mc;
                var card2 = MyPanelBase.CreatePanel<Xunliancard>(render.transform, Vector3.zero);
                card2.Init(viceCard);
                card2.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                card2.transform.Rotate(270, 180, 0);
            }
            if (render.name == "Plane104")
            {
                var mc = RenderMat.color;
                mc.a = 0;
                RenderMat.color = mc;
            }
            if (render.name == "Plane02")
            {
                var mc = RenderMat.color;
                mc.a = 0;
                RenderMat.color = mc;
            }
            if (render.name == "Plane24")
            {
                var mc = RenderMat.color;
                mc.a = 0;
                RenderMat.color = mc;

                var go = CreateTextPart(render.gameObject);
            }
            if (render.name == "pPlane03")
            {
                // width and height are required ref arguments; their values are not used.
                RenderMat.mainTexture = LPK_Manager.TryLoadExtTex(@"QiangHua/bg", ref width, ref height);
                // Moves the background plane to local z 15, behind the card planes.
                RenderObj.transform.localPosition = new Vector3(0, 0, 15f);
            }
            if (render.name == "Plane04")
            {
                RenderMat.mainTexture = LPK_Manager.TryLoadExtTex(@"fbx/light_y", ref width, ref height);
            }
            if (render.name == "Plane03")
            {
                RenderObj.SetActive(false);
            }
            if (render.name == "Plane106")
            {
                RenderMat.color = Color.clear;
            }
        }
    }

    private void ChangeCard()
    {
        // Adds the current main card on the same plane, at local y about 3.02 instead of 2, in
        // front of the earlier card that is still there.
        var card1 = MyPanelBase.CreatePanel<Xunliancard>(_render1.transform, new Vector3(0, 3.016072f, -17.4735f));
        card1.Init(_mainCard);
        card1.transform.localScale = new Vector3(0.65f, 0.65f, 1);
        card1.transform.Rotate(90, 0, 0);
    }

    private Goblin CreateTextPart(GameObject juexingText)
    {
        // Builds a 600 by 200 panel scaled by 0.03125 to fit the plane's local units. Every label
        // below is laid out with x, y, yy, yh and z, and rows step down by yh.
        Goblin  goblin = Goblin.CreateSimple(juexingText.transform, gbd_comm.TextBG1, new Rect(0, 0, 600, 200), "InputBox",GBE_Anchor.BottomCenter  );
        goblin.transform.localPosition = new Vector3(0, 0, -1);
        goblin.transform.localScale = new Vector3(0.03125f, 0.03125f, 0.03125f);
        Goblin textBgGoblin = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 590, 198), "_TextBg", GBE_Anchor.BottomCenter);
        textBgGoblin.transform.localPosition = new Vector3(0, 0, 1);
        // The inner background is white at 20% opacity, drawn behind the border.
        textBgGoblin.SetCellColor(new Color(1f, 1f, 1f, 0.2f));
        var xian = Goblin.CreateSimple(goblin.transform, new Vector3(0, 5.629471f, -1),"CommonBtnUI/baixian", anchor: GBE_Anchor.BottomCenter);
        xian.transform.localScale = new Vector3(0.5514827f, 0.6488031f, 1);
        var y = -49.37936f;
        var gap = 0f;
        var x = 48.98504f;
        var yy = 10.86631f;
        var yh = 9.881062f;
        var z = -5f;
        // Level is stored zero-based, so the display adds one.
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, yy, z), "DengJi", string.Format(MLString.DENG_JI3, _mainCard.Level + 1), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        // Picks the faction icon by ZhengYing and places the card name just to its right.
        Goblin form = Goblin.CreateSimple(goblin.transform, new Vector3(y, yy, -5f), "ListSource/" + _mainCard.ZhengYing, anchor:GBE_Anchor.BottomRight);
        ComUICtrl.CreatText(form.gameObject, new Vector3(10.47865f, 0), "CardNameValue", _mainCard.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);


        var gj = ComUICtrl.CreatText(goblin.gameObject, new Vector3(y, yy - yh, z), "GongJi", string.Format(MLString.GAIN_CARD_GONG, ColorGreen + (_mainCard.Attack - _addAttack)+ ColorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);

        var fy = ComUICtrl.CreatText(goblin.gameObject, new Vector3(gap, yy - yh, z), "FangYu", string.Format(MLString.GAIN_CARD_FANG, ColorGreen + (_mainCard.Defence - _addDefence) + ColorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Center, SpriteText.Alignment_Type.Left);

        var sm = ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, yy - yh, z), "ShengMing", string.Format(MLString.GAIN_CARD_MING, ColorGreen + (_mainCard.HP - _addHp) + ColorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        string skillTxt;
        var skill = _mainCard.SkillInfo1;
        if (skill != null)
        {
            // Builds text such as "Name  (3/10)" from the skill's current level and its LevelCap,
            // or uses the empty-skill text when there is no first skill.
            skillTxt = skill.Name + "  (" + _mainCard.SkillLevel1 + "/" + skill.LevelCap + ")";
        }
        else
        {
            skillTxt = MLString.SKILL_NULL;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(y, yy - yh * 2f, z), "JiNeng", string.Format(MLString.GAIN_CARD_JI, (ColorGreen + skillTxt + ColorWhite)), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);

        // The bonuses are added after the labels exist, so each one follows the formatted base
        // value in its own colour.
        gj.Text = gj.Text + "+[#8fff21]" + _addAttack;
        fy.Text = fy.Text + "+[#8fff21]" + _addDefence;
        sm.Text = sm.Text + "+[#8fff21]" + _addHp;

        return goblin;
    }

    void Start()
    {
    }

    public static JueXingMedia Create(Transform parent, OneCardInfo maincard, OneCardInfo vicecard, float att, float def,
        float hp, float addAttack, float addDefense, float addHP)
    {
        var wap = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0, 0, -400), "WhitePer", false);
        var obj = Instantiate(Resources.Load("fbx/jinhua", typeof(GameObject))) as GameObject;
        // If the loaded asset is not a GameObject, nothing else is built.
        if (obj != null)
        {
            obj.transform.parent = wap.transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = Vector3.one;
            obj.transform.Rotate(new Vector3(0, 0, 0));
            var media = obj.AddComponent<JueXingMedia>();
            media.Start();
            // Init does all the layout, so it runs only after the model is parented, positioned
            // and scaled.
            media.Init(maincard, vicecard, att, def, hp, addAttack, addDefense, addHP);
        }
        return null;
    }
}
