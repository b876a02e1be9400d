/// <summary>
/// Equip effect.
/// 装备各种效果或者率的统计类
/// </summary>
using System.Collections.Generic;

/// <summary>
/// Static helpers that turn equipment type codes 1, 2 and 3 into localized labels and format
/// strings, turn a configured amount into an effect-level label, and build a skill's description
/// from its level-scaled chance and effect.
/// </summary>
class EquipEffect
{
    public static string GetLevelStrByLevel(int level)
    {
        // The level is used directly as an index into EquipEffectList, so an out-of-range level
        // throws.
        return MLString.EquipEffectList[level];
    }

	public static string GetLevelStrByAmount(int amount)
	{
		int ret = 0;
        // The shared GameInfo.EquipEffectType map is rebuilt and replaced on every call. Amount 35
        // maps to level 3 and returns EquipEffectList[3]; amount 40 logs an error and returns an
        // empty string.
        GameDataMng.GameInfo.EquipEffectType = new Dictionary<int, int>();
        GameDataMng.GameInfo.EquipEffectType.Add(25, 1);
        GameDataMng.GameInfo.EquipEffectType.Add(30, 2);
        GameDataMng.GameInfo.EquipEffectType.Add(35, 3);
        GameDataMng.GameInfo.EquipEffectType.Add(45, 4);
        GameDataMng.GameInfo.EquipEffectType.Add(60, 5);
        if (GameDataMng.GameInfo.EquipEffectType.TryGetValue(amount, out ret))
		{
            return EquipEffect.GetLevelStrByLevel(ret);
		}
        else
        {
            MyDebug.LogError(string.Format("Cannot find such amount {0} in config.", amount));
        }

		return string.Empty;
	}

	public static string GetAttrStr_1(int type)
	{
		if (type == 1)
		{
			return MLString.GONG_1;
		}
		else if(type == 2)
		{
			return MLString.XUE_1;
		}
		else if(type == 3)
		{
			return MLString.FANG_1;
		}else
        {
            return string.Empty;
        }
	}
	
	public static string GetAttrStr_2(int type)
	{
		if (type == 1)
		{
            return MLString.WU_QI_GONG_JI; //"武器攻击";
		}
		else if(type == 2)
		{
            return MLString.BAO_WU_SHENG_MING; //"宝物生命";
        }
		else if(type == 3)
		{
            return MLString.DUN_PAI_FANG_YU; //"盾牌防御";
        }else
        {
            return string.Empty;
        }
	}
	
	public static string GetAttrStr_Format(int type)
	{
		if (type == 1)
		{
			return MLString.GONG_2;
		}
		else if(type == 2)
		{
			return MLString.XUE_2;
		}
		else if(type == 3)
		{
			return MLString.FANG_2;
		}else
        {
            // For an unknown type the string "{0}", so string.Format with that result still shows
            // the raw value.
            return "{0}";
        }
	}
	public static string GetAttrStr_3(int type)
	{
		if (type == 1)
		{
            return MLString.WU_QI_GONG_JI_2;
		}
		else if(type == 2)
		{
            return MLString.BAO_WU_SHENG_MING_2;
        }
		else if(type == 3)
		{
            return MLString.DUN_PAI_FANG_YU_2;
        }else
        {
            return string.Empty;
        }
	}

    public static string GetAttrStr_Max(int type)
    {
        if (type == 1) //攻击力上限
        {
            return MLString.ATTACK_MAX;
        }
        else if (type == 2) //防御上限
        {
            return MLString.DEFENSE_MAX;
        }
        else if (type == 3) //HP上限
        {
            return MLString.HP_MAX;
        }
        else
        {
            return string.Empty;
        }
    }

    public static string GetSkillDescr(OneEquipInfo equipInfo)
    {
        EquipSkillInfo info = null;
        // A SkillID missing from EquipSkill yields an empty string.
        if(GameDataMng.GameInfo.EquipSkill.TryGetValue(equipInfo.SkillID, out info))
        {
            // Level 1 gives the base values. Level 4 with Pro 70 and ProGrowth 15 gives 70 + 45 =
            // 115, which is capped to 100. The effect value has no cap.
            int Pro = (equipInfo.SkillLevel - 1) * info.ProGrowth + info.Pro;
            if (Pro > 100)
                Pro = 100;
            int effect = (equipInfo.SkillLevel - 1) * info.EffectGrowth + info.Effect;
            return string.Format(info.Descr, Pro, effect);
        }

        return string.Empty;
    }
}
