/*
 * Shows a card-gain page with awakening bonuses. JueXingInit stores the attack, defence and HP
 * bonuses, and 1.2 seconds after Start each stat label gets its bonus appended after a green
 * colour tag, so JueXingInit must run before then.
 */
using System;
using UnityEngine;
using ProtoBuf;


class GainWuJiangPage_JueXing: GainWuJiangPage
{
    int addAttack;
    int addDefence;
    int addHp;

    public void JueXingInit(OneCardInfo cardInfo, int attack, int defence, int hp,
                           Action retAct = null)
    {
        base.Init(cardInfo, retAct);
        addAttack = attack;
        addDefence = defence;
        addHp = hp;
    }

    public override void Start()
    {
        base.Start();
        // Invoke finds the method by its name string, so renaming JuexingText stops it silently.
        Invoke("JuexingText", 1.2f);
    }

    private void JuexingText()
    {
        if (gongJiLi == null)
        {
            return;
        }

        gongJiLi.Text = gongJiLi.Text + "+[#8fff21]" + addAttack;
        gongJiLi.transform.localPosition -= new Vector3(6, 0);
        fangYuLi.Text = fangYuLi.Text + "+[#8fff21]" + addDefence;
        shengMingZhi.transform.localPosition += new Vector3(6, 0);
        shengMingZhi.Text = shengMingZhi.Text + "+[#8fff21]" + addHp;
    }
}
