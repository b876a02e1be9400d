/*
 * Wraps one owned equipment item, combining raw server values with lookups into the GameDataMng
 * config tables and the player's card collection. Config-backed getters resolve EquipOrgAttr
 * lazily and fall back to defaults when the entry is missing. Stats such as Attribute, Potential,
 * Flaw and the minor values are computed from base values, per-level growth, Level and stored
 * adjustments. ID lookups are cached and cleared by their ID setters. Setting Site updates the
 * Equips arrays of the new and previous owner cards, so the card IDs must be set before Site.
 */
using System;
using System.Collections.Generic;

public class OneEquipInfo
{
	public int ID;

	public int EquipID;

	/// <summary>
	/// Zero means not equipped: EquipCard then returns null and drops any cached card.
	/// </summary>
	private int _site;

	public int Level = 1;

	public int Exp;

	private int _skillID;

	public int SkillLevel = 1;

	public int IdentifyNum;

	public int XiLianLevel;

	public int XiLianExp;

	public int MinorAdd1;

	public int MinorAdd2;

	public int PotentialCost;

	private int _potentialAdd;

	public int FlawCost;

	private int _flawAdd;

	public double FateEffect;

	public double SFateEffect;

	private int _newSkillID;

	public int NewSkillLevel;

	private int _cardID;

	private int _cardOldID;

	private int _fateCardID;

	private int _sFateCardID;

	public int YanMoNum;

	public int Locked;

	/// <summary>
	/// The cached lookups below are filled on first read and reset by the matching ID setters.
	/// </summary>
	private OneCardInfo _equipCard;

	private EquipSkillInfo _skillInfo;

	private EquipSkillInfo _newSkillInfo;

	private CardOrgAttr _fateCard;

	private CardOrgAttr _sFateCard;

	private EquipOrgAttr _equipOrgAttr;

	/// <summary>
	/// A growth value within 0.001 of zero counts as not yet computed, so a true zero growth is
	/// recomputed on every read.
	/// </summary>
	private double _attackGrowth;

	private double _hpGrowth;

	private double _defenseGrowth;

	private int _minorAttrValue1;

	private int _minorAttrValue2;

	private OneCardInfo _equipCardOld;

	public OneEquipInfo()
	{
	}

	/// <summary>
	/// PotentialAdd, FlawAdd and the minor values are copied from the raw fields. Their getters
	/// negate or add base values, so copying through the getters would change the stored numbers.
	/// </summary>
	public OneEquipInfo(OneEquipInfo equipInfo)
	{
		ID = equipInfo.ID;
		EquipID = equipInfo.EquipID;
		CardID = equipInfo.CardID;
		CardOldID = equipInfo.CardOldID;
		Level = equipInfo.Level;
		Exp = equipInfo.Exp;
		FateCardID = equipInfo.FateCardID;
		SFateCardID = equipInfo.SFateCardID;
		SkillID = equipInfo.SkillID;
		SkillLevel = equipInfo.SkillLevel;
		NewSkillID = equipInfo.NewSkillID;
		NewSkillLevel = equipInfo.NewSkillLevel;
		XiLianLevel = equipInfo.XiLianLevel;
		XiLianExp = equipInfo.XiLianExp;
		PotentialCost = equipInfo.PotentialCost;
		PotentialAdd = equipInfo._potentialAdd;
		FlawCost = equipInfo.FlawCost;
		FlawAdd = equipInfo._flawAdd;
		MinorAttrValue1 = equipInfo._minorAttrValue1;
		MinorAdd1 = equipInfo.MinorAdd1;
		MinorAttrValue2 = equipInfo._minorAttrValue2;
		MinorAdd2 = equipInfo.MinorAdd2;
		YanMoNum = equipInfo.YanMoNum;
		IdentifyNum = equipInfo.IdentifyNum;
	}

	/// <summary>
	/// Assigning Site moves this item between the Equips arrays of its cards.
	/// </summary>
	public int Site
	{
		get
		{
			return _site;
		}
		set
		{
			// Site must be stored first, because EquipCard returns null while Site is 0.
			_site = value;
			if (EquipCard != null)
			{
				// The slot comes from GetIndex(Type); for example, Type 2 goes to slot 2.
				EquipCard.Equips[GetIndex(Type)] = this;
			}
			// The old card's slot is cleared only when the card changed and the slot still holds
			// an item with this ID, so a different item in that slot is left in place.
			if (EquipCardOld != null && CardOldID != CardID)
			{
				OneEquipInfo oneEquipInfo = EquipCardOld.Equips[GetIndex(Type)];
				if (oneEquipInfo != null && oneEquipInfo.ID == ID)
				{
					EquipCardOld.Equips[GetIndex(Type)] = null;
				}
			}
		}
	}

	public int SkillID
	{
		get
		{
			return _skillID;
		}
		set
		{
			_skillID = value;
			// Dropping the cached skill makes SkillInfo look up the new ID on its next read.
			_skillInfo = null;
		}
	}

	public int PotentialAdd
	{
		get
		{
			// Returns the stored value negated: after PotentialAdd = 5 this reads -5.
			return -_potentialAdd;
		}
		set
		{
			_potentialAdd = value;
		}
	}

	public int FlawAdd
	{
		get
		{
			// Negated the same way as PotentialAdd.
			return -_flawAdd;
		}
		set
		{
			_flawAdd = value;
		}
	}

	public int NewSkillID
	{
		get
		{
			return _newSkillID;
		}
		set
		{
			_newSkillID = value;
			_newSkillInfo = null;
		}
	}

	public int CardID
	{
		get
		{
			return _cardID;
		}
		set
		{
			_cardID = value;
			// Clears the cached card so EquipCard resolves the new ID.
			_equipCard = null;
		}
	}

	public int CardOldID
	{
		get
		{
			return _cardOldID;
		}
		set
		{
			_cardOldID = value;
			// Clears the cached card so EquipCardOld resolves the new ID.
			_equipCardOld = null;
		}
	}

	public int FateCardID
	{
		get
		{
			return _fateCardID;
		}
		set
		{
			_fateCardID = value;
			FateCard = null;
		}
	}

	public int SFateCardID
	{
		get
		{
			return _sFateCardID;
		}
		set
		{
			_sFateCardID = value;
			SFateCard = null;
		}
	}

	public OneCardInfo EquipCard
	{
		get
		{
			// An unequipped item has no card, and any cached card is dropped.
			if (Site == 0)
			{
				_equipCard = null;
			}
			else if (_equipCard == null)
			{
				try
				{
					// A missing key leaves the result null, and the lookup is retried on the next
					// read.
					_equipCard = GameDataMng.UserInfo.cards[CardID];
				}
				catch (KeyNotFoundException)
				{
				}
			}
			return _equipCard;
		}
	}

	public int Addition
	{
		get
		{
			if (GameDataMng.GameInfo.XiLianConfig != null)
			{
				int levelAddAttr = GameDataMng.GameInfo.XiLianConfig.LevelAddAttr;
				// Percentage bonus that Attribute applies; for example, LevelAddAttr 2 at
				// XiLianLevel 3 gives 6.
				return levelAddAttr * XiLianLevel;
			}
			return 0;
		}
	}

	public EquipSkillInfo SkillInfo
	{
		get
		{
			if (_skillInfo == null)
			{
				// TryGetValue leaves null on a miss, so a missing skill is looked up again on
				// every read.
				GameDataMng.GameInfo.EquipSkill.TryGetValue(SkillID, out _skillInfo);
			}
			return _skillInfo;
		}
	}

	public EquipSkillInfo NewSkillInfo
	{
		get
		{
			if (_newSkillInfo == null)
			{
				GameDataMng.GameInfo.EquipSkill.TryGetValue(NewSkillID, out _newSkillInfo);
			}
			return _newSkillInfo;
		}
	}

	public CardOrgAttr FateCard
	{
		get
		{
			if (_fateCard == null)
			{
				try
				{
					_fateCard = GameDataMng.GameInfo.CardAllInfo[FateCardID];
				}
				catch (KeyNotFoundException)
				{
				}
			}
			return _fateCard;
		}
		set
		{
			// FateCardID assigns null here to force a fresh lookup.
			_fateCard = value;
		}
	}

	public CardOrgAttr SFateCard
	{
		get
		{
			if (_sFateCard == null)
			{
				try
				{
					_sFateCard = GameDataMng.GameInfo.CardAllInfo[SFateCardID];
				}
				catch (KeyNotFoundException)
				{
				}
			}
			return _sFateCard;
		}
		set
		{
			_sFateCard = value;
		}
	}

	public EquipOrgAttr EquipOrgAttr
	{
		get
		{
			if (_equipOrgAttr == null)
			{
				try
				{
					// Once found, the entry is kept for the object's life. A missing EquipID is
					// logged on each read that retries it.
					_equipOrgAttr = GameDataMng.GameInfo.Equip[EquipID];
				}
				catch (KeyNotFoundException)
				{
					MyDebug.LogError("Cannot contains key : " + EquipID);
				}
			}
			return _equipOrgAttr;
		}
	}

	/// <summary>
	/// This and the other config-backed getters return an empty string, 0 or 1 when EquipOrgAttr is
	/// missing.
	/// </summary>
	public string Name
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return string.Empty;
			}
			return EquipOrgAttr.Name;
		}
	}

	public string NameSX
	{
		get
		{
			return NameSXX(9);
		}
	}

	public string NameSXX(int length)
	{
		// Truncates to length characters and appends "...": a 12-character name with length 9
		// becomes its first 9 characters plus "...".
		if (Name.Length > length)
		{
			return Name.Substring(0, length) + "...";
		}
		return Name;
	}

	public string Image
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return string.Empty;
			}
			return EquipOrgAttr.Image;
		}
	}

	public int Grade
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return EquipOrgAttr.Grade;
		}
	}

	public int Type
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				// Without config the item is treated as type 1, which also selects slot 0 in
				// GetIndex.
				return 1;
			}
			return EquipOrgAttr.Type;
		}
	}

	public int Prestige
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return EquipOrgAttr.Prestige;
		}
	}

	public int Price
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return EquipOrgAttr.SalePrice;
		}
	}

	public string Descr
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return string.Empty;
			}
			return EquipOrgAttr.Descr;
		}
	}

	public string FateRuleDesc
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return string.Empty;
			}
			return EquipOrgAttr.FateRuleDesc;
		}
	}

	public string FateEffectDesc
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return string.Empty;
			}
			return EquipOrgAttr.FateEffectDesc;
		}
	}

	public int Identify
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return EquipOrgAttr.Identify;
		}
	}

	public double AttackGrowth
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0.0;
			}
			if (Math.Abs(_attackGrowth) < 0.001)
			{
				// The per-level step from base to cap: Attack 100, AttackAll 1000 and LevelCap 10
				// give (1000 - 100) / 9 = 100.
				_attackGrowth = (EquipOrgAttr.AttackAll - EquipOrgAttr.Attack) / (double)(EquipOrgAttr.LevelCap - 1);
			}
			return _attackGrowth;
		}
	}

	public double HpGrowth
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0.0;
			}
			if (Math.Abs(_hpGrowth) < 0.001)
			{
				_hpGrowth = (EquipOrgAttr.HpAll - EquipOrgAttr.Hp) / (double)(EquipOrgAttr.LevelCap - 1);
			}
			return _hpGrowth;
		}
	}

	public double DefenseGrowth
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0.0;
			}
			if (Math.Abs(_defenseGrowth) < 0.001)
			{
				_defenseGrowth = (EquipOrgAttr.DefenseAll - EquipOrgAttr.Defense) / (double)(EquipOrgAttr.LevelCap - 1);
			}
			return _defenseGrowth;
		}
	}

	public double AttributeMax
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0.0;
			}
			// Types 1, 2 and 3 return the attack, hp and defense caps; any other type returns 0.
			if (Type == 1)
			{
				return EquipOrgAttr.AttackAll;
			}
			if (Type == 2)
			{
				return EquipOrgAttr.HpAll;
			}
			if (Type == 3)
			{
				return EquipOrgAttr.DefenseAll;
			}
			return 0.0;
		}
	}

	public double Attribute
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0.0;
			}
			double num = 0.0;
			// Type picks the stat, and the value is its base plus one growth step for each level
			// above 1: Attack 100, growth 100 and Level 5 give 500.
			num = ((Type != 1) ? ((Type != 2) ? ((Type != 3) ? 0.0 : ((double)EquipOrgAttr.Defense + (double)(Level - 1) * DefenseGrowth)) : ((double)EquipOrgAttr.Hp + (double)(Level - 1) * HpGrowth)) : ((double)EquipOrgAttr.Attack + (double)(Level - 1) * AttackGrowth));
			// The result is then scaled by the Addition percent and truncated to int: 500 with
			// Addition 6 becomes 530.
			num *= 1.0 + (double)Addition / 100.0;
			return (int)num;
		}
	}

	private int PotentialItemAdd
	{
		get
		{
			// The null-conditional keeps this at 0 when XiLianConfig isn't loaded. Otherwise the
			// bonus is addQL for the item's Grade, multiplied by YanMoNum.
			Dictionary<int, YanMoLimit> yanMoConfig = GameDataMng.GameInfo.XiLianConfig?.YanMoConfig;
			YanMoLimit value;
			if (yanMoConfig != null && yanMoConfig.TryGetValue(Grade, out value))
			{
				return value.addQL * YanMoNum;
			}
			return 0;
		}
	}

	private int PotentialTotal
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			// Example: Potential 10, PotentialGrowth 2, Level 4 and an item bonus of 3 give 19.
			// Potential then subtracts PotentialCost, so a cost of 5 leaves 14.
			return EquipOrgAttr.Potential + EquipOrgAttr.PotentialGrowth * (Level - 1) + PotentialItemAdd;
		}
	}

	public int Potential
	{
		get
		{
			return PotentialTotal - PotentialCost;
		}
	}

	private int FlawBasic
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			// Same shape as PotentialTotal but without an item bonus; Flaw subtracts FlawCost from
			// it.
			return EquipOrgAttr.Flaw + EquipOrgAttr.FlawGrowth * (Level - 1);
		}
	}

	public int Flaw
	{
		get
		{
			return FlawBasic - FlawCost;
		}
	}

	public int MinorAttr1
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 1;
			}
			return EquipOrgAttr.MinorAttr1;
		}
	}

	public int MinorAttrValue1
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			// Adds the stored extra to the configured base and growth. The setter stores only the
			// extra, so writing back a value read here counts the base twice.
			return _minorAttrValue1 + EquipOrgAttr.MinorAttrVal1 + EquipOrgAttr.MinorAttrValGrowth1 * (Level - 1);
		}
		set
		{
			_minorAttrValue1 = value;
		}
	}

	public int MinorAttr2
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 1;
			}
			return EquipOrgAttr.MinorAttr2;
		}
	}

	public int MinorAttrValue2
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return _minorAttrValue2 + EquipOrgAttr.MinorAttrVal2 + EquipOrgAttr.MinorAttrValGrowth2 * (Level - 1);
		}
		set
		{
			_minorAttrValue2 = value;
		}
	}

	public int MaxXilianLevel
	{
		get
		{
			if (EquipOrgAttr == null)
			{
				return 0;
			}
			return EquipOrgAttr.MaxXilianLevel;
		}
	}

	public OneCardInfo EquipCardOld
	{
		get
		{
			// Unlike EquipCard, this lookup ignores Site.
			if (_equipCardOld == null)
			{
				try
				{
					_equipCardOld = GameDataMng.UserInfo.cards[CardOldID];
				}
				catch (KeyNotFoundException)
				{
				}
			}
			return _equipCardOld;
		}
	}

	public bool LockState => Locked == 1;

	public bool CheckFateCard(OneCardInfo cardInfo)
	{
		if (FateCard != null && cardInfo != null)
		{
			// ComN is capped at 4, and each unit subtracts 200 from OrgCardID. ComN 2 with
			// OrgCardID 1450 matches a FateCard whose ID is 1050.
			int num = Math.Min(cardInfo.ComN, 4);
			if (cardInfo.OrgCardID - 200 * num == FateCard.ID)
			{
				return true;
			}
		}
		return false;
	}

	public bool CanUpgrade()
	{
		// Requires EquipOrgAttr to resolve, since this getter has no null fallback.
		return Level < EquipOrgAttr.LevelCap;
	}

	public static int GetIndex(int type)
	{
		// Maps Type to an Equips slot: 1 goes to 0, 2 goes to 2, and anything else goes to 1.
		return type switch
		{
			1 => 0, 
			2 => 2, 
			_ => 1, 
		};
	}

	public bool CanXiLian()
	{
		return XiLianLevel < MaxXilianLevel;
	}

	public override bool Equals(object obj)
	{
		OneEquipInfo oneEquipInfo = (OneEquipInfo)obj;
		// Equality is by ID alone, so list lookups such as Contains match any copy with the same
		// ID.
		return oneEquipInfo.ID == ID;
	}
}
