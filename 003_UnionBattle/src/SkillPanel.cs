/*
 * Plays a skill-name banner driven by a frame counter rather than by time. Init stores the name as
 * characters along with the casting BattleCard. Start builds the text background, one red text per
 * character at zero scale, a group of light sprites, and a particle effect at the card's position.
 * Update moves these by frameNo on each frame and destroys the panel at frame 42. Because frameNo
 * starts at -6, nothing moves for the first six frames.
 */
using UnityEngine;

public class SkillPanel : MyPanelBase
{
    private Goblin txtbg;
    private char[] skillNameCharArray;
    private SpriteText[] spriteTextArray;
    private GameObject guangs;
    private BattleCard card;
    int frameNo = -6;
    GameObject skillObject;


    public void Init(string skillName, BattleCard _card)
    {
        skillNameCharArray = skillName.ToCharArray();
        card = _card;
    }

    public override void Start()
    {
        base.Start();
        txtbg = Goblin.CreateSimple(transform, new Vector3(130f, 10f, 0), "BattlePage/txtbg");
        txtbg.SetFadeInTime(0f);
        float adjust = 0f;
        if (GameConfig.Language == LanguageType.EN)
        {
            adjust = -12.28423f;
        }
        Goblin eye = Goblin.CreateSimple(txtbg.transform, new Vector3(adjust, 0f, -5), "BattlePage/eye");
        eye.SetFadeInTime(0f);
        int num = skillNameCharArray.Length;
        float sx = 35;
        float delta = 10;
        spriteTextArray = new SpriteText[num];
        if (GameConfig.Language == LanguageType.EN)
            delta = 7;
        if (GameConfig.Language == LanguageType.TH)
            delta = 6;
        // Characters are laid out right to left from x 35; with four characters and delta 10, i =
        // 3 sits at 35 and i = 0 at 5. The index in each object's name keeps repeated letters
        // distinct, and z = -1 - i gives each character its own depth.
        for (int i = num - 1; i >= 0; i--)
        {
            spriteTextArray[i] = ComUICtrl.CreatText(txtbg.gameObject, new Vector3(sx - delta * (num - i - 1), 0, -1 - i), skillNameCharArray[i].ToString() + i, skillNameCharArray[i].ToString(), Color.red, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            // Zero scale hides each character until Update starts it at 5.5.
            spriteTextArray[i].transform.localScale = new Vector3(0f, 0f, 1f);
            spriteTextArray[i].GetComponent<FadeIn>().FadeInTime = 0f;
            spriteTextArray[i].GetComponent<MeshRenderer>().material.SetColor("_OLColor", Color.white);
        }
        guangs = new GameObject("guangs");
        guangs.transform.localPosition = new Vector3(130, 10, -1);
        guangs.transform.parent = transform;
        Goblin guang1 = Goblin.CreateSimple(guangs.transform, new Vector3(-29.32535f, 6.900085f, -1), "BattlePage/guang");
        Goblin guang2 = Goblin.CreateSimple(guangs.transform, new Vector3(-37.70403f, -6.900085f, -1), "BattlePage/guang");
        guang2.transform.localScale = new Vector3(1, 0.5f, 1);
        Goblin guang3 = Goblin.CreateSimple(guangs.transform, new Vector3(47.56128f, 4.435776f, -1), "BattlePage/guang");
        guang3.transform.localScale = new Vector3(1, 0.5f, 1);
        Goblin guang4 = Goblin.CreateSimple(guangs.transform, new Vector3(29.57178f, -4.189346f, -1), "BattlePage/guang");
        guang4.transform.localScale = new Vector3(.5f, .5f, 1);
        Goblin guang5 = Goblin.CreateSimple(guangs.transform, new Vector3(0f, 2.46431f, -1f), "BattlePage/guang");
        guang5.transform.localScale = new Vector3(1f, 0.5f, 1f);
        Goblin guang6 = Goblin.CreateSimple(guangs.transform, new Vector3(-17.00378f, -2.957184f, -1f), "BattlePage/guang");
        guang6.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        skillObject = Instantiate(Resources.Load("Particles/wujiangji")) as GameObject;
        skillObject.transform.parent = transform;
        Vector3 pos = card.transform.position;
        // The effect is offset 10 along z from the card. For cards that are not the player's and
        // have a battleIdx above 2, it is also lowered 10 in y.
        pos.z += 10f;
        if (!card.isMyCard && card.battleIdx > 2)
            pos.y -= 10f;
        skillObject.transform.position = pos;
    }

    protected override void Update()
    {
        base.Update();
        if (frameNo == 42)
        {
            DestroySelf();
            return;
        }
        // Frames 0–4 slide the background in from x 112 to 0 in steps of 28. Frames 40 and 41 move
        // it out to -52 and -104 before the panel is destroyed at frame 42.
        if (frameNo >= 0 && frameNo <= 4)
            txtbg.transform.localPosition = new Vector3(112 - 28 * frameNo, 10, 0);
        else if (frameNo >= 40)
            txtbg.transform.localPosition = new Vector3(-52 * (frameNo - 39), 10, 0);
        for (int i = 0; i < spriteTextArray.Length; i++)
        {
            // Character i animates during frames 9 + 2i to 19 + 2i, shrinking from 5.5 to 2.0 by
            // 0.35 per frame, so the letters pop in two frames apart.
            int temp = frameNo - 9 - i * 2;
            if (temp >= 0 && temp <= 10)
                spriteTextArray[i].transform.localScale = new Vector3(5.5f - temp * 0.35f, 5.5f - temp * 0.35f, 1);
        }
        if (frameNo >= 9 && frameNo <= 35)
        {
            // From frame 9 to frame 35, the light group sweeps from x 126 to -134 at 10 per frame.
            guangs.transform.localPosition = new Vector3(126 - 10 * (frameNo - 9), 10, -1);
        }
        frameNo++;
    }
}
