/*
 * Exposes union and union-battle display text as static read-only string properties of MLString.
 * Each property resolves its text when read by passing a fixed key literal to edStr.Inst.GetStr
 * and returning that result unchanged. Nothing is stored in this class, so every read goes back
 * through edStr.Inst and reflects whatever that lookup yields at that moment. No call order among
 * these properties is required by this code. Every property carries an MLAttribute with the same
 * arguments: LanguageType.All, empty Example and Note, and Inline set to false.
 */
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// These attribute arguments are repeated per property rather than shared. Changing the
	/// metadata for one string means editing only that entry's attribute, and leaves every other
	/// entry as it was.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Lose{
		get{
			// The key is a plain string literal, not nameof. Renaming the property leaves the
			// lookup key as it was, while editing the literal changes which text comes back even
			// though every caller keeps using the same property name.
			return edStr.Inst.GetStr("UnionBattle_Reward_Lose");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_TaoFaLing{
		// There is no caching. Each read performs a new GetStr call, so code that reads the same
		// property many times in one pass repeats the lookup each time unless it keeps the result
		// in a local.
		get{
			// Inst is read on every access, so this getter, like all the others, relies on
			// edStr.Inst being ready before any caller asks for the text.
			return edStr.Inst.GetStr("UnionBattle_Reward_TaoFaLing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_TopOne{
		get{
			// Distinct text depends on distinct literals. If two properties passed the same key,
			// both would return identical strings, because the property name plays no part in the
			// lookup.
			return edStr.Inst.GetStr("UnionBattle_Reward_TopOne");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Win{
		get{
			// Win and Lose are independent lookups. Nothing here pairs them or picks between them;
			// the caller decides which one to read.
			return edStr.Inst.GetStr("UnionBattle_Reward_Win");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_RoundEnd{
		get{
			// The string is returned exactly as GetStr gives it. A property getter takes no
			// arguments, so any values to be combined with this text have to be added by the
			// caller.
			return edStr.Inst.GetStr("UnionBattle_RoundEnd");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ScoreAddPercent{
		get{
			// Only text is returned here. No percentage or score is computed, read or appended by
			// this getter, whatever the property name suggests.
			return edStr.Inst.GetStr("UnionBattle_ScoreAddPercent");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ScoreThreshold{
		get{
			// As with the entry above, only the stored text comes back. No threshold value is read
			// or compared anywhere in this getter.
			return edStr.Inst.GetStr("UnionBattle_ScoreThreshold");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Settling{
		get{
			// Settling and Settling2 are different literals. The trailing digit is part of the
			// key, so each resolves on its own, and neither falls back to the other in this code.
			return edStr.Inst.GetStr("UnionBattle_Settling");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Settling2{
		get{
			return edStr.Inst.GetStr("UnionBattle_Settling2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShengFuShu{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShengFuShu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Shield{
		get{
			// The Shield entries share a prefix only by naming. Each one is looked up by its own
			// literal, so adding, removing or renaming one needs no change to the rest.
			return edStr.Inst.GetStr("UnionBattle_Shield");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldDescr{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldDescr");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldEffect{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldEffect");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldLeft{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldLeft");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldNotOpened{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldNotOpened");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldOpenLimit{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldOpenLimit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldOpenTip{
		get{
			return edStr.Inst.GetStr("UnionBattle_ShieldOpenTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TimeOut{
		get{
			// UnionBattle_TimeOut and UnionMission_TimeOut further down use different literals.
			// The two can therefore resolve to different text even though their property names end
			// alike.
			return edStr.Inst.GetStr("UnionBattle_TimeOut");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Tip{
		get{
			return edStr.Inst.GetStr("UnionBattle_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Title{
		get{
			// Headings and messages go through the same single lookup. Nothing in this class tells
			// a title apart from any other string.
			return edStr.Inst.GetStr("UnionBattle_Title");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TotalMember{
		get{
			return edStr.Inst.GetStr("UnionBattle_TotalMember");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TotalNum{
		get{
			// TotalNum and TotalMember are separate keys with separate properties. Swapping one
			// for the other at a call site still compiles and simply shows the other entry's text.
			return edStr.Inst.GetStr("UnionBattle_TotalNum");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_UnionName{
		get{
			return edStr.Inst.GetStr("UnionBattle_UnionName");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_UnionNum{
		get{
			return edStr.Inst.GetStr("UnionBattle_UnionNum");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Use_GroupBuff{
		get{
			// The group and single variants are two independent lookups. Which one is shown is
			// decided entirely by the code that reads them.
			return edStr.Inst.GetStr("UnionBattle_Use_GroupBuff");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Use_SingleBuff{
		get{
			return edStr.Inst.GetStr("UnionBattle_Use_SingleBuff");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ViewHistory{
		get{
			return edStr.Inst.GetStr("UnionBattle_ViewHistory");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ViewReward{
		get{
			return edStr.Inst.GetStr("UnionBattle_ViewReward");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_VIPReward{
		get{
			// The casing inside this property name and its literal is written exactly as it
			// stands. The key passed to GetStr is this literal, character for character.
			return edStr.Inst.GetStr("UnionBattle_VIPReward");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_VP{
		get{
			return edStr.Inst.GetStr("UnionBattle_VP");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_WanJia{
		get{
			return edStr.Inst.GetStr("UnionBattle_WanJia");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_WinLoseNum{
		get{
			return edStr.Inst.GetStr("UnionBattle_WinLoseNum");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ZhaDanJiLu{
		get{
			// ZhaDanJiLu and ZhanDouJiLu differ by a single letter. A mistaken choice between the
			// two properties still compiles and returns the other text without any error from this
			// code.
			return edStr.Inst.GetStr("UnionBattle_ZhaDanJiLu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ZhanDouJiLu{
		get{
			return edStr.Inst.GetStr("UnionBattle_ZhanDouJiLu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBeKick{
		get{
			// From here on the keys no longer start with UnionBattle_. A prefix is just part of
			// each literal and carries no meaning for the lookup, so grouping by prefix is only a
			// naming habit.
			return edStr.Inst.GetStr("UnionBeKick");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionChief{
		get{
			// UnionChief and UnionInfo_Chief are separate keys. They can resolve to different
			// text, and changing one does not affect the other.
			return edStr.Inst.GetStr("UnionChief");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate{
		get{
			return edStr.Inst.GetStr("UnionCreate");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Already{
		get{
			// The UnionCreate entries are independent lookups. When choosing which message to
			// show, for example between Already, Empty and Repeat, the caller picks the property;
			// no branching happens here.
			return edStr.Inst.GetStr("UnionCreate_Already");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Descr1{
		get{
			return edStr.Inst.GetStr("UnionCreate_Descr1");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Descr2{
		get{
			return edStr.Inst.GetStr("UnionCreate_Descr2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Empty{
		get{
			return edStr.Inst.GetStr("UnionCreate_Empty");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Repeat{
		get{
			return edStr.Inst.GetStr("UnionCreate_Repeat");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_SignEditTip1{
		get{
			return edStr.Inst.GetStr("UnionCreate_SignEditTip1");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_TipText{
		get{
			return edStr.Inst.GetStr("UnionCreate_TipText");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Title{
		get{
			return edStr.Inst.GetStr("UnionCreate_Title");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_YinLiang{
		get{
			// YinLiang and YuanBao are two separate keys read the same way. Any amount or cost
			// shown next to this text comes from elsewhere, not from these getters.
			return edStr.Inst.GetStr("UnionCreate_YinLiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_YuanBao{
		get{
			return edStr.Inst.GetStr("UnionCreate_YuanBao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward{
		get{
			return edStr.Inst.GetStr("UnionDailyReward");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_Apply{
		get{
			return edStr.Inst.GetStr("UnionDailyReward_Apply");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_BeKicked{
		get{
			// UnionDailyReward_BeKicked and UnionBeKick above are different literals. Reading one
			// never yields the other's text.
			return edStr.Inst.GetStr("UnionDailyReward_BeKicked");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_CurLevel{
		get{
			return edStr.Inst.GetStr("UnionDailyReward_CurLevel");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_HaveGot{
		get{
			return edStr.Inst.GetStr("UnionDailyReward_HaveGot");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_NextReward{
		get{
			return edStr.Inst.GetStr("UnionDailyReward_NextReward");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_Tip{
		get{
			return edStr.Inst.GetStr("UnionDailyReward_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDemiss_Tip{
		get{
			// UnionDemiss_Tip and UnionPost_Demiss further down are unrelated lookups in this
			// code, despite the shared word.
			return edStr.Inst.GetStr("UnionDemiss_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve{
		get{
			return edStr.Inst.GetStr("UnionDissolve");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Admit{
		get{
			// Admit, Failure and Success are three plain lookups. The outcome of the dissolve
			// action is not known here, so the caller must choose the matching property itself.
			return edStr.Inst.GetStr("UnionDissolve_Admit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Failure{
		get{
			return edStr.Inst.GetStr("UnionDissolve_Failure");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Success{
		get{
			return edStr.Inst.GetStr("UnionDissolve_Success");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Notice2{
		get{
			return edStr.Inst.GetStr("UnionEdit_Notice2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Sign_Tip{
		get{
			// UnionEdit_Sign_Tip, UnionEdit_Sign2 and UnionCreate_SignEditTip1 are three distinct
			// literals. The underscores and digits are significant and must be written exactly in
			// each key.
			return edStr.Inst.GetStr("UnionEdit_Sign_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Sign2{
		get{
			return edStr.Inst.GetStr("UnionEdit_Sign2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Success{
		get{
			return edStr.Inst.GetStr("UnionEdit_Success");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEmptyTip{
		get{
			return edStr.Inst.GetStr("UnionEmptyTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind{
		get{
			return edStr.Inst.GetStr("UnionFind");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_EmptyTip{
		get{
			// UnionFind_EmptyTip and UnionFind_KeyEmpty are separate entries, so each of the two
			// messages can be edited without touching the other.
			return edStr.Inst.GetStr("UnionFind_EmptyTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_Failure{
		get{
			return edStr.Inst.GetStr("UnionFind_Failure");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_KeyEmpty{
		get{
			return edStr.Inst.GetStr("UnionFind_KeyEmpty");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_Title{
		get{
			return edStr.Inst.GetStr("UnionFind_Title");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao{
		get{
			return edStr.Inst.GetStr("UnionGongGao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao_Edit{
		get{
			return edStr.Inst.GetStr("UnionGongGao_Edit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao_Empty{
		get{
			// UnionGongGao_Empty, UnionNotice_Empty and UnionPost_Empty each look up their own
			// key. None of them shares text with another through this class.
			return edStr.Inst.GetStr("UnionGongGao_Empty");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Appoint{
		get{
			// The UnionHelp entries are read like every other string. Any longer text stored under
			// these keys comes back whole in a single GetStr result.
			return edStr.Inst.GetStr("UnionHelp_Appoint");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Mission{
		get{
			return edStr.Inst.GetStr("UnionHelp_Mission");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Rank{
		get{
			return edStr.Inst.GetStr("UnionHelp_Rank");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Temple{
		get{
			return edStr.Inst.GetStr("UnionHelp_Temple");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo{
		get{
			return edStr.Inst.GetStr("UnionInfo");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_AutoTitle{
		get{
			// The Affairs entries and UnionInfo_AffairsUnlocked below differ in whether an
			// underscore follows Affairs. The keys are not interchangeable.
			return edStr.Inst.GetStr("UnionInfo_Affairs_AutoTitle");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_BaoJi{
		get{
			return edStr.Inst.GetStr("UnionInfo_Affairs_BaoJi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_Complete{
		get{
			return edStr.Inst.GetStr("UnionInfo_Affairs_Complete");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_VipLimit{
		get{
			return edStr.Inst.GetStr("UnionInfo_Affairs_VipLimit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_ZhuangPan{
		get{
			return edStr.Inst.GetStr("UnionInfo_Affairs_ZhuangPan");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_AffairsUnlocked{
		get{
			return edStr.Inst.GetStr("UnionInfo_AffairsUnlocked");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Chief{
		get{
			return edStr.Inst.GetStr("UnionInfo_Chief");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level{
		get{
			// UnionInfo_Level, Level2 and Level3 are three unrelated lookups as far as this code
			// goes. The number suffix does not index into anything; it is only part of the
			// literal.
			return edStr.Inst.GetStr("UnionInfo_Level");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level2{
		get{
			return edStr.Inst.GetStr("UnionInfo_Level2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level3{
		get{
			return edStr.Inst.GetStr("UnionInfo_Level3");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Member{
		get{
			return edStr.Inst.GetStr("UnionInfo_Member");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Member2{
		get{
			return edStr.Inst.GetStr("UnionInfo_Member2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_MemberLimit{
		get{
			// Only the label text is returned. The member limit value itself is neither read nor
			// enforced in this getter.
			return edStr.Inst.GetStr("UnionInfo_MemberLimit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Name{
		get{
			return edStr.Inst.GetStr("UnionInfo_Name");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLevel_BuZu{
		get{
			return edStr.Inst.GetStr("UnionLevel_BuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLiaoTian_Sign{
		get{
			return edStr.Inst.GetStr("UnionLiaoTian_Sign");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLiaoTian_Title{
		get{
			return edStr.Inst.GetStr("UnionLiaoTian_Title");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_AreaRank{
		get{
			return edStr.Inst.GetStr("UnionMember_AreaRank");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Level{
		get{
			return edStr.Inst.GetStr("UnionMember_Level");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline1{
		get{
			// Offline1, Offline2 and Offline3 are three fixed keys. Deciding which one applies to
			// a member happens in the caller, since these getters take no input.
			return edStr.Inst.GetStr("UnionMember_Offline1");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline2{
		get{
			return edStr.Inst.GetStr("UnionMember_Offline2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline3{
		get{
			return edStr.Inst.GetStr("UnionMember_Offline3");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Online{
		get{
			return edStr.Inst.GetStr("UnionMember_Online");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Soul{
		get{
			return edStr.Inst.GetStr("UnionMember_Soul");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Today{
		get{
			return edStr.Inst.GetStr("UnionMember_Today");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Total{
		get{
			return edStr.Inst.GetStr("UnionMember_Total");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMemberList{
		get{
			// UnionMemberList has no underscore after Member, unlike the UnionMember_ keys above.
			// The literal must match it exactly for the lookup to resolve this entry.
			return edStr.Inst.GetStr("UnionMemberList");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission{
		get{
			return edStr.Inst.GetStr("UnionMission");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Ereward{
		get{
			return edStr.Inst.GetStr("UnionMission_Ereward");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Execute{
		get{
			return edStr.Inst.GetStr("UnionMission_Execute");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_LockLevel{
		get{
			return edStr.Inst.GetStr("UnionMission_LockLevel");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Reset{
		get{
			// Reset, ResetBuZu and ResetTip are separate lookups. Any reset rule or cost is
			// applied by other code, not by reading these strings.
			return edStr.Inst.GetStr("UnionMission_Reset");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_ResetBuZu{
		get{
			return edStr.Inst.GetStr("UnionMission_ResetBuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_ResetTip{
		get{
			return edStr.Inst.GetStr("UnionMission_ResetTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_TimeOut{
		get{
			return edStr.Inst.GetStr("UnionMission_TimeOut");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_YiJianNeiZheng{
		get{
			return edStr.Inst.GetStr("UnionMission_YiJianNeiZheng");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyAttribute{
		get{
			return edStr.Inst.GetStr("UnionMyAttribute");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyMedal{
		get{
			return edStr.Inst.GetStr("UnionMyMedal");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyPost{
		get{
			// The UnionMy entries return fixed text only. No data about the current player is read
			// here.
			return edStr.Inst.GetStr("UnionMyPost");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice{
		get{
			return edStr.Inst.GetStr("UnionNotice");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice_Empty{
		get{
			return edStr.Inst.GetStr("UnionNotice_Empty");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice_Tip{
		get{
			return edStr.Inst.GetStr("UnionNotice_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionOpen{
		get{
			return edStr.Inst.GetStr("UnionOpen");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost{
		get{
			// The UnionPost entries from here through UnionPost_Selected are each read
			// independently. Appointing, changing or firing a member happens elsewhere, and this
			// class supplies only the words.
			return edStr.Inst.GetStr("UnionPost");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Appointed{
		get{
			return edStr.Inst.GetStr("UnionPost_Appointed");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Change{
		get{
			return edStr.Inst.GetStr("UnionPost_Change");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Demiss{
		get{
			return edStr.Inst.GetStr("UnionPost_Demiss");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Effect{
		get{
			return edStr.Inst.GetStr("UnionPost_Effect");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Empty{
		get{
			return edStr.Inst.GetStr("UnionPost_Empty");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Fire{
		get{
			return edStr.Inst.GetStr("UnionPost_Fire");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Limited{
		get{
			return edStr.Inst.GetStr("UnionPost_Limited");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Locked{
		get{
			return edStr.Inst.GetStr("UnionPost_Locked");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_LockedLevel{
		get{
			return edStr.Inst.GetStr("UnionPost_LockedLevel");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Selected{
		get{
			return edStr.Inst.GetStr("UnionPost_Selected");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPrice_GongXian{
		get{
			// The two price labels are independent keys. The prices themselves are not part of
			// these getters.
			return edStr.Inst.GetStr("UnionPrice_GongXian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPrice_JinPai{
		get{
			return edStr.Inst.GetStr("UnionPrice_JinPai");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit{
		get{
			return edStr.Inst.GetStr("UnionQuit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit_Admit{
		get{
			return edStr.Inst.GetStr("UnionQuit_Admit");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit_Success{
		get{
			return edStr.Inst.GetStr("UnionQuit_Success");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuitCD{
		get{
			// UnionQuitCD is its own key, distinct from the UnionQuit entries just above it. Any
			// cooldown timing shown with this text comes from elsewhere.
			return edStr.Inst.GetStr("UnionQuitCD");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank{
		get{
			// UnionRank and its suffixed variants below are each resolved by their own literal,
			// with no shared lookup between them.
			return edStr.Inst.GetStr("UnionRank");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Chairman{
		get{
			return edStr.Inst.GetStr("UnionRank_Chairman");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Level{
		get{
			return edStr.Inst.GetStr("UnionRank_Level");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Mine{
		get{
			// A new entry follows the same three-step shape as every property here: an MLAttribute
			// line, then a static getter-only property, then a GetStr call with a unique key
			// literal.
			return edStr.Inst.GetStr("UnionRank_Mine");
		}
	}
}
