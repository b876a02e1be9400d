
/*
 * Extension methods that turn a bagReward into UI. GetStr builds one localized text listing each
 * nonzero amount and each dictionary entry. GetImg and GetFullImg lay out icons left to right
 * under a parent, and Add merges two rewards into a new one. Card, equip and item names come from
 * lookups in GameDataMng.GameInfo keyed by the dictionary keys, with each dictionary value used as
 * the count. GetStr and GetImg both append parts in a fixed order, and a local cursor (the isfirst
 * flag or startPos.x) tracks where the next part goes.
 */
using System.Collections.Generic;

using UnityEngine;

public static class bagRewardExt
{
    /// <summary>
    /// Parts are appended in a fixed order: AttackNumMax, Card, Equip, EnergyMax, Exp, Exploit,
    /// Gold, Item, MaxCardNum, Soul, WuHun, YuanBao, CShred, EquipScrap, GongXian, ZiZhong; a
    /// reward with nothing set yields an empty string.
    /// </summary>
    public static string GetStr(this bagReward br)
    {
        string ret = string.Empty;
        // isfirst is shared by every branch, so only the first appended part has no separator in
        // front; for example, Exp 10 with Gold 50 gives the exp text, a separator, then the gold
        // text.
        bool isfirst = true;

        if (br.AttackNumMax > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_JUN_LING_MAX_1, br.AttackNumMax);
        }

        if (br.Card != null)
        {
            foreach (KeyValuePair<int, int> var in br.Card)
            {
                CardOrgAttr tmpCoa;
                // Card IDs absent from CardAllInfo are skipped and do not consume the isfirst
                // flag.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(var.Key, out tmpCoa))
                {
                    int count = var.Value;
                    string a = string.Empty;
                    // A count above 1 picks the format that includes the count, so {7: 3} formats
                    // name, grade and 3; a count of 1 or less omits the count.
                    if (count > 1)
                    {
                        a = string.Format(MLString.HUO_DE_CARD_2, tmpCoa.Name, tmpCoa.Grade, count);
                    }
                    else
                    {
                        a = string.Format(MLString.HUO_DE_CARD_1, tmpCoa.Name, tmpCoa.Grade);
                    }

                    // Card and Equip write a literal comma and space here instead of calling
                    // AddDouHao, so their separator differs from the other parts.
                    if (isfirst)
                    {
                        isfirst = false;
                        ret += a;
                    }
                    else
                    {
                        ret += ", " + a;
                    }
                }
            }
        }

        if (br.Equip != null)
        {
            foreach (KeyValuePair<int, int> var in br.Equip)
            {
                EquipOrgAttr eoa = GameDataMng.GameInfo.Equip[var.Key];
                int count = var.Value;
                string a;
                if (count > 1)
                {
                    // Equips reuse the card format strings, filled with the equip's name and
                    // grade.
                    a = string.Format(MLString.HUO_DE_CARD_2, eoa.Name, eoa.Grade, count);
                }
                else
                {
                    a = string.Format(MLString.HUO_DE_CARD_1, eoa.Name, eoa.Grade);
                }
                if (isfirst)
                {
                    isfirst = false;
                    ret += a;
                }
                else
                {
                    ret += ", " + a;
                }
            }
        }

        if (br.EnergyMax > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_TI_LI_MAX_1, br.EnergyMax);
        }
        if (br.Exp > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_EXP_1, br.Exp);
        }
        if (br.Exploit > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_TONG_SHUAI_1, br.Exploit);
        }
        if (br.Gold > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_TONG_QIAN_1, br.Gold);
        }
        if (br.Item != null)
        {
            foreach (KeyValuePair<int, int> var in br.Item)
            {
                // Each item entry becomes its own part showing the item name and count.
                ret += AddDouHao(ref isfirst);
                ret += string.Format(MLString.HUO_DE_DAO_JU_1, GameDataMng.GameInfo.Item[var.Key].Name, var.Value);
            }
        }
        if (br.MaxCardNum > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_CARD_MAX_1, br.MaxCardNum);
        }
        if (br.Soul > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_SOUL_1, br.Soul);
        }
        if (br.WuHun > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_WU_HUN_1, br.WuHun);
        }
        if (br.YuanBao > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_YUAN_BAO_1, br.YuanBao);
        }
        if (br.CShred != null)
        {
            CardOrgAttr coa;
            foreach (KeyValuePair<int, int> cur in br.CShred)
            {
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cur.Key, out coa))
                {
                    ret += AddDouHao(ref isfirst);
                    // Card shreds are built by concatenation rather than a format string: card
                    // name, the HU_FU label, then "x" and the count, so a count of 4 ends in "x4".
                    ret += coa.Name + MLString.HU_FU + "x" + cur.Value;
                }
            }
        }

        if (br.EquipScrap != null)
        {
            EquipOrgAttr eoa;
            foreach (KeyValuePair<int, int> cur in br.EquipScrap)
            {
                if (GameDataMng.GameInfo.Equip.TryGetValue(cur.Key, out eoa))
                {
                    ret += AddDouHao(ref isfirst);
                    ret += eoa.Name + MLString.SUI_PIAN + "x" + cur.Value;
                }
            }
        }

        // GongXian and ZiZhong reuse the item format, with a label string in the name slot.
        if (br.GongXian > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_DAO_JU_1, MLString.Union_GongXian, br.GongXian);
        }

        if (br.ZiZhong > 0)
        {
            ret += AddDouHao(ref isfirst);
            ret += string.Format(MLString.HUO_DE_DAO_JU_1, MLString.UnionTransport_ZiZhong, br.ZiZhong);
        }

        return ret;
    }

    /// <summary>
    /// Icons and amounts are placed left to right. startPos is a Vector3 passed by value, so
    /// advancing its x affects only this call's layout and not the caller's variable.
    /// </summary>
    public static void GetImg(this bagReward bagreward, GameObject parent, Vector3 startPos)
    {
        if (bagreward is null)
        {
            return;
        }

        if (bagreward.Gold > 0)
        {
            var img = Goblin.CreateSimple(
                parent.transform,
                startPos,
                "DaoJu/YinLiang");
            img.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            // The cursor moves by the sprite's source width times its 0.3 scale, divided by
            // UIManager.ScreenPos2LocalPos; a width of 100 advances it by 30 divided by that
            // factor. After the number text, it moves again by the text's boundary.x plus 1.
            startPos.x += img.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;
            var txt = ComUICtrl.CreatText(parent, startPos, "YinLiangNum",
                bagreward.Gold.ToString());
            startPos.x += txt.boundary.x + 1;
        }
        if (bagreward.YuanBao > 0)
        {
            var img = Goblin.CreateSimple(
               parent.transform,
               startPos,
               "DaoJu/YuanBao");
            img.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            startPos.x += img.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;
            var txt = ComUICtrl.CreatText(parent, startPos, "YuanBaoText",
                bagreward.YuanBao.ToString());
            startPos.x += txt.boundary.x + 1;
        }
        if (bagreward.Item != null && bagreward.Item.Count > 0)
        {
            OneItemInfo orinfo;
            foreach (var curitem in bagreward.Item)
            {
                // Items missing from the Item table are skipped without moving the cursor.
                if (GameDataMng.GameInfo.Item.TryGetValue(curitem.Key, out orinfo))
                {
                    var img = Goblin.CreateSimple(
               parent.transform,
               startPos,
               "DaoJu/" + orinfo.Image);
                    img.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
                    startPos.x += img.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;

                    var txt = ComUICtrl.CreatText(parent, startPos, "YuanBaoText",
                        curitem.Value.ToString());
                    startPos.x += txt.boundary.x + 1;
                }
            }
        }

        // Exp is drawn last with its own layout: one extra unit of gap first, then a label sprite
        // at scale 0.9 lowered by 0.5913, and the width step uses that 0.9 scale.
        if (bagreward.Exp > 0)
        {
            startPos.x += 1;
            var img = Goblin.CreateSimple(
               parent.transform,
               startPos + new Vector3(0f, -0.5913f),
               "WenZi/exp");
            var sc = 0.9f;
            img.transform.localScale = new Vector3(sc, sc, 1f);
            startPos.x += img.M_GBInfo.Cells[0].SrcRect.width*sc / UIManager.ScreenPos2LocalPos;
            var txt = ComUICtrl.CreatText(parent, startPos, "ExpText",
                   bagreward.Exp.ToString());
            startPos.x += txt.boundary.x + 1;
        }
    }

    /// <summary>
    /// Returns null for a null reward. Otherwise it creates a Root object under parent and places
    /// reward widgets in the order Card, Equip, Gold, YuanBao, Item, each dis units right of the
    /// previous one, passing type to every creator.
    /// </summary>
    public static GameObject GetFullImg(this bagReward bagreward, GameObject parent, Vector3 startPos, float dis, int type = 1)
    {
        if (bagreward is null)
        {
            return null;
        }
        GameObject go = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
        if (bagreward.Card != null && bagreward.Card.Count != 0)
        {
            CardOrgAttr coa;
            foreach (var cur in bagreward.Card)
            {
                // Unknown IDs are skipped and do not advance startPos, so the remaining widgets
                // close up without a gap.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cur.Key, out coa))
                {
                    ComUICtrl.CreateWuJiang(go, coa, startPos, cur.Value, FontSize.None, true, type);
                    startPos.x += dis;
                }
            }
        }

        if (bagreward.Equip != null && bagreward.Equip.Count != 0)
        {
            EquipOrgAttr eoa;
            foreach (var cur in bagreward.Equip)
            {
                if (GameDataMng.GameInfo.Equip.TryGetValue(cur.Key, out eoa))
                {
                    ComUICtrl.CreateEquip(go, eoa, startPos, cur.Value, FontSize.None, true, type);
                    startPos.x += dis;
                }
            }
        }

        if (bagreward.Gold > 0)
        {
            ComUICtrl.CreateGold(go, startPos, bagreward.Gold, FontSize.None,type);
            startPos.x += dis;
        }

        if (bagreward.YuanBao > 0)
        {
            ComUICtrl.CreateYuanBao(go, startPos, bagreward.YuanBao, FontSize.None,type);
            startPos.x += dis;
        }		
		
        if (bagreward.Item != null && bagreward.Item.Count != 0)
        {
            OneItemInfo orinfo;
            foreach (var curitem in bagreward.Item)
            {
                if (GameDataMng.GameInfo.Item.TryGetValue(curitem.Key, out orinfo))
                {
                    ComUICtrl.CreateItem(go, orinfo, startPos, curitem.Value, FontSize.None,type);
                    startPos.x += dis;
                }
            }
        }
        return go;
    }

    /// <summary>
    /// Both inputs are folded into a result that starts as null, so the first merge allocates a
    /// fresh bagReward and fresh dictionaries and neither input is modified; if both inputs are
    /// null, the result is null.
    /// </summary>
    public static bagReward Add(this bagReward reward1, bagReward reward2)
    {
        bagReward bagreward = null;
        bagreward = bagreward.add(reward1);
        bagreward = bagreward.add(reward2);
        return bagreward;
    }

    /// <summary>
    /// Merges add into ret, creating ret if it is null; a null add returns ret unchanged, possibly
    /// still null.
    /// </summary>
    private static bagReward add(this bagReward ret, bagReward add)
    {
        if (add != null)
        {
            if (ret is null)
            {
                ret = new bagReward();
            }
            if (add.Card != null && add.Card.Count != 0)
            {
                foreach (var cur in add.Card)
                {
                    // A target dictionary is created only when add has at least one entry, so
                    // merging empty dictionaries leaves a null target dictionary null.
                    if (ret.Card is null)
                    {
                        ret.Card = new Dictionary<int, int>();
                    }
                    // Matching keys sum their counts, so {7: 2} merged with {7: 1, 9: 4} gives {7:
                    // 3, 9: 4}.
                    if (ret.Card.ContainsKey(cur.Key))
                    {
                        ret.Card[cur.Key] += cur.Value;
                    }
                    else
                    {
                        ret.Card.Add(cur.Key, cur.Value);
                    }
                }
            }

            if (add.Equip != null && add.Equip.Count != 0)
            {
                foreach (var cur in add.Equip)
                {
                    if (ret.Equip is null)
                    {
                        ret.Equip = new Dictionary<int, int>();
                    }
                    if (ret.Equip.ContainsKey(cur.Key))
                    {
                        ret.Equip[cur.Key] += cur.Value;
                    }
                    else
                    {
                        ret.Equip.Add(cur.Key, cur.Value);
                    }
                }
            }

            if (add.Item != null && add.Item.Count != 0)
            {
                foreach (var cur in add.Item)
                {
                    if (ret.Item is null)
                    {
                        ret.Item = new Dictionary<int, int>();
                    }
                    if (ret.Item.ContainsKey(cur.Key))
                    {
                        ret.Item[cur.Key] += cur.Value;
                    }
                    else
                    {
                        ret.Item.Add(cur.Key, cur.Value);
                    }
                }
            }

            // Card, Equip, Item and the scalar amounts are merged; CShred and EquipScrap are not.
            if (add.YuanBao > 0)
            {
                // Only a positive YuanBao is added, while the fields below are summed as they are;
                // a Gold of -30 on 100 gives 70, but a YuanBao of -10 on 50 stays 50.
                ret.YuanBao += add.YuanBao;
            }
            ret.Gold += add.Gold;
            ret.Exp += add.Exp;
            ret.Soul += add.Soul;
            ret.WuHun += add.WuHun;
            ret.Exploit += add.Exploit;
            ret.AttackNumMax += add.AttackNumMax;
            ret.EnergyMax += add.EnergyMax;
            ret.MaxCardNum += add.MaxCardNum;
            ret.GongXian += add.GongXian;
            ret.ZiZhong += add.ZiZhong;
            ret.Intimacy += add.Intimacy;
            ret.BossExploit += add.BossExploit;
            ret.Bomb += add.Bomb;
            ret.UnionExp += add.UnionExp;
        }
        return ret;
    }

    /// <summary>
    /// Returns an empty string for the first part and flips isfirst; every later call returns the
    /// ZHONG_WEN_DOU_HAO separator.
    /// </summary>
    private static string AddDouHao(ref bool isfirst)
    {
        if (isfirst)
        {
            isfirst = false;
            return string.Empty;
        }

        return MLString.ZHONG_WEN_DOU_HAO;
    }

}
