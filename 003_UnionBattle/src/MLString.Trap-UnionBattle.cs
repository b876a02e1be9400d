public partial class MLString
{

	/// <summary>
	/// MLString is declared partial, so these static members merge with every other declaration of
	/// MLString at compile time. Each property name must therefore be unique across all of them, or
	/// the build fails. Every property here declares only a getter, so callers can read the text
	/// but never assign it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TrapModifyTip
	{
		get
		{
			// Nothing is stored here, so every read calls edStr.Inst.GetStr again with the key
			// literal. Whatever that call returns, including a null or empty result, is handed
			// back unchanged. No formatting or trimming is applied.
			return edStr.Inst.GetStr("TrapModifyTip");
		}
		
	}
	
	/// <summary>
	/// In every getter the key literal matches the property name exactly. Renaming a property alone
	/// leaves the lookup untouched, while editing the literal changes which row is read. Keep the
	/// two in step when adding entries.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_1
	{
		get
		{
			// TREASUREBOXINFO_1 through TREASUREBOXINFO_6 are six independent properties, each
			// with a fixed key. Nothing here builds a key from an index. A seventh entry needs its
			// own property with the literal "TREASUREBOXINFO_7", not a computed string.
			return edStr.Inst.GetStr("TREASUREBOXINFO_1");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_2
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_2");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_3
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_3");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_4
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_4");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_5
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_5");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_6
	{
		get
		{
			// The last numbered entry of the set follows the same pattern. Reading
			// TREASUREBOXINFO_6 sends exactly "TREASUREBOXINFO_6" to GetStr, with the underscore
			// before the digit kept as part of the key.
			return edStr.Inst.GetStr("TREASUREBOXINFO_6");
		}
		
	}
	
	/// <summary>
	/// As a trace, reading MLString.Triple first evaluates edStr.Inst, then passes "Triple" to
	/// GetStr and returns that result. Because Inst is evaluated on each access, a replaced
	/// instance is seen by the very next read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Triple
	{
		get
		{
			return edStr.Inst.GetStr("Triple");
		}
		
	}
	
	/// <summary>
	/// TU_FEI_DAN_BU_ZU and TU_FEI_DAN_BU_ZU_DES are separate keys. The second is not derived from
	/// the first by appending a suffix at run time. Editing one row of text leaves the other as it
	/// was.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_BU_ZU
	{
		get
		{
			return edStr.Inst.GetStr("TU_FEI_DAN_BU_ZU");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_BU_ZU_DES
	{
		get
		{
			return edStr.Inst.GetStr("TU_FEI_DAN_BU_ZU_DES");
		}
		
	}
	
	/// <summary>
	/// TU_FEI_DAN_NUM passes a different literal than TuFeiDan_Num does further down. The two
	/// address different rows even though their names differ mainly in casing and underscores.
	/// Callers must pick the property whose key exists in the table being read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_NUM
	{
		get
		{
			return edStr.Inst.GetStr("TU_FEI_DAN_NUM");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_JIAN_DA_QUAN
	{
		get
		{
			return edStr.Inst.GetStr("TU_JIAN_DA_QUAN");
		}
		
	}
	
	/// <summary>
	/// TuFeiDan_BuZuo sits beside TU_FEI_DAN_BU_ZU with its own literal. Neither property falls
	/// back to the other; each returns only what GetStr gives for its own key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuFeiDan_BuZuo
	{
		get
		{
			return edStr.Inst.GetStr("TuFeiDan_BuZuo");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuFeiDan_Num
	{
		get
		{
			return edStr.Inst.GetStr("TuFeiDan_Num");
		}
		
	}
	
	/// <summary>
	/// TUI_JIAN_ZHAN_LI is looked up by its full upper-case literal. Like every getter here, it
	/// takes no argument, so the same key is used on every read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TUI_JIAN_ZHAN_LI
	{
		get
		{
			return edStr.Inst.GetStr("TUI_JIAN_ZHAN_LI");
		}
		
	}
	
	/// <summary>
	/// TuPo opens a run of properties sharing the TuPo prefix. The prefix is only part of each
	/// literal. GetStr receives the full name, such as "TuPo_Help", never a prefix joined to a
	/// suffix at run time.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo
	{
		get
		{
			return edStr.Inst.GetStr("TuPo");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_Help
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_Help");
		}
		
	}
	
	/// <summary>
	/// TuPo_MeiYouFuJiang and TuPo_MeiYouZuKa are two distinct keys. Each getter returns its own
	/// row, and neither checks any game state before returning text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_MeiYouFuJiang
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_MeiYouFuJiang");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_MeiYouZuKa
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_MeiYouZuKa");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_ShuXingJiCheng
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_ShuXingJiCheng");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_WeiManJi
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_WeiManJi");
		}
		
	}
	
	/// <summary>
	/// TuPo_XuanZeSuCai and TuPo_XuanZeTuPo differ only after the shared TuPo_XuanZe stem. A typo
	/// in either literal would silently point the getter at a different or absent row, since the
	/// compiler cannot check key strings.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_XuanZeSuCai
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_XuanZeSuCai");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_XuanZeTuPo
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_XuanZeTuPo");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_YinLiangBuZu
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_YinLiangBuZu");
		}
		
	}
	
	/// <summary>
	/// TuPo_ZuiDaDengJiBianHua closes the TuPo group. Adding a new TuPo entry means adding a whole
	/// property with its own attribute and literal; there is no table of suffixes to extend.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_ZuiDaDengJiBianHua
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_ZuiDaDengJiBianHua");
		}
		
	}
	
	/// <summary>
	/// Unlike its neighbours, this attribute passes LanguageType.ZH instead of LanguageType.All.
	/// The getter body does not test the language itself and calls GetStr exactly as the All
	/// entries do.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string UC_YONGHUZHONGXIN
	{
		get
		{
			return edStr.Inst.GetStr("UC_YONGHUZHONGXIN");
		}
		
	}
	
	/// <summary>
	/// Fenvevia_Tips and FenveviaBtn are LanguageType.All, unlike FenveviaAndroid_ItemDesc, so every build
	/// is expected to have these rows.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Fenvevia_Tips
	{
		get
		{
			return edStr.Inst.GetStr("Fenvevia_Tips");
		}
		
	}
	
	/// <summary>
	/// This is the only attribute shown with LanguageType.TW and a non-empty Example. The Example
	/// text lives in the attribute metadata only. The getter passes nothing but the key
	/// "FenveviaAndroid_ItemDesc" to GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.TW, Example = "伺服器-角色名称-角色ID-购买XX元宝", Inline = false, Note = "")]
	public static string FenveviaAndroid_ItemDesc
	{
		get
		{
			return edStr.Inst.GetStr("FenveviaAndroid_ItemDesc");
		}
		
	}
	
	/// <summary>
	/// FenveviaBtn returns text for its own key only. It does not read Fenvevia_Tips or
	/// FenveviaAndroid_ItemDesc, so the three entries can be changed independently.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FenveviaBtn
	{
		get
		{
			return edStr.Inst.GetStr("FenveviaBtn");
		}
		
	}
	
	/// <summary>
	/// The Union_ entries with an underscore after Union and the Union entries without one below
	/// are separate key families. For example, Union_Banish and UnionBanish call GetStr with
	/// different literals.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ApplyUnion
	{
		get
		{
			return edStr.Inst.GetStr("Union_ApplyUnion");
		}
		
	}
	
	/// <summary>
	/// Union_AutoAdmit and Union_AutoJoin are plain lookups. Nothing in these getters toggles or
	/// reads any admission setting; they only return the stored text for their keys.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_AutoAdmit
	{
		get
		{
			return edStr.Inst.GetStr("Union_AutoAdmit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_AutoJoin
	{
		get
		{
			return edStr.Inst.GetStr("Union_AutoJoin");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Banish
	{
		get
		{
			return edStr.Inst.GetStr("Union_Banish");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Change
	{
		get
		{
			return edStr.Inst.GetStr("Union_Change");
		}
		
	}
	
	/// <summary>
	/// Union_ChangeGongGao and Union_SetGongGao are distinct keys, as are Union_ChangeSign and
	/// Union_SetSign. Each pair member returns its own row.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangeGongGao
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangeGongGao");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangeSign
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangeSign");
		}
		
	}
	
	/// <summary>
	/// Union_ChangName, Union_ChangName_Lack, Union_ChangName_Limit and Union_ChangName_Success are
	/// four distinct keys. Their literals must match the table rows character for character, so
	/// they stay spelled as written beside Union_Change and Union_ChangeSign.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Lack
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Lack");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Limit
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Limit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Success
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Success");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_DemotionTip
	{
		get
		{
			return edStr.Inst.GetStr("Union_DemotionTip");
		}
		
	}
	
	/// <summary>
	/// Union_Dissolve and Union_DissolveTip are looked up separately. The Tip variant is not built
	/// by appending to the first key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Dissolve
	{
		get
		{
			return edStr.Inst.GetStr("Union_Dissolve");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_DissolveTip
	{
		get
		{
			return edStr.Inst.GetStr("Union_DissolveTip");
		}
		
	}
	
	/// <summary>
	/// In Union_GongXian and Union_GongXian2 the trailing digit belongs to the key. It is not a
	/// format argument or an index, and both getters ignore any count.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_GongXian
	{
		get
		{
			return edStr.Inst.GetStr("Union_GongXian");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_GongXian2
	{
		get
		{
			return edStr.Inst.GetStr("Union_GongXian2");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_JinPai
	{
		get
		{
			return edStr.Inst.GetStr("Union_JinPai");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Quit
	{
		get
		{
			return edStr.Inst.GetStr("Union_Quit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_SetGongGao
	{
		get
		{
			return edStr.Inst.GetStr("Union_SetGongGao");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_SetSign
	{
		get
		{
			return edStr.Inst.GetStr("Union_SetSign");
		}
		
	}
	
	/// <summary>
	/// Union_WeekLimit returns text only. No limit is counted, stored or enforced in this getter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_WeekLimit
	{
		get
		{
			return edStr.Inst.GetStr("Union_WeekLimit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_XiaoMiShu
	{
		get
		{
			return edStr.Inst.GetStr("Union_XiaoMiShu");
		}
		
	}
	
	/// <summary>
	/// Union_YunLiang, Union_YunLiang_FuChou and Union_YunLiang_QiangDuo form one key family. The
	/// two suffixed keys are complete literals, not the base key plus a suffix added at run time.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang
	{
		get
		{
			return edStr.Inst.GetStr("Union_YunLiang");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang_FuChou
	{
		get
		{
			return edStr.Inst.GetStr("Union_YunLiang_FuChou");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang_QiangDuo
	{
		get
		{
			return edStr.Inst.GetStr("Union_YunLiang_QiangDuo");
		}
		
	}
	
	/// <summary>
	/// UnionAdmit starts a family of six keys sharing that stem: Already, Not, NumLimit, Success
	/// and Tip. Each is fetched independently on every read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Already
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Already");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Not
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Not");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_NumLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_NumLimit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Success");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Tip");
		}
		
	}
	
	/// <summary>
	/// The digits in UnionApplicationOver10 are only part of the key string. This getter compares
	/// no count against ten or any other number.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApplicationOver10
	{
		get
		{
			return edStr.Inst.GetStr("UnionApplicationOver10");
		}
		
	}
	
	/// <summary>
	/// UnionApply and Union_ApplyUnion are different literals. Using one where the other was
	/// intended returns a different row rather than failing to compile.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Full
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply_Full");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Repeat
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply_Repeat");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply_Success");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApplyTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionApplyTip");
		}
		
	}
	
	/// <summary>
	/// UnionAppoint and its EmptyTip, Failure, PostUnexisted and Tip variants are five separate
	/// lookups. They are chosen by which property the caller reads, not by any parameter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_EmptyTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_EmptyTip");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_Failure");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_PostUnexisted
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_PostUnexisted");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_Tip");
		}
		
	}
	
	/// <summary>
	/// UnionBanish, UnionBanish_Admit and UnionBanish_Failure sit apart from Union_Banish above.
	/// That gives four banish-related keys in total, each returning only its own row.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish
	{
		get
		{
			return edStr.Inst.GetStr("UnionBanish");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish_Admit
	{
		get
		{
			return edStr.Inst.GetStr("UnionBanish_Admit");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionBanish_Failure");
		}
		
	}
	
	/// <summary>
	/// The UnionBattle_ entries from here to the end of the class form the largest key family
	/// shown. All of them follow the same single-call getter with a literal equal to the property
	/// name.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_AllRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_AllRank");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_AllRank_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_AllRank_Title");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Applied and UnionBattle_Applied2, like Apply and Apply2 below, differ only by
	/// the trailing digit. Both are full keys, and neither getter falls back to the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Applied
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Applied");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Applied2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Applied2");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply2");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Bomb, UnionBattle_BombInCD and UnionBattle_BombTime are three keys. The getters
	/// hold no timer or cooldown state; they return whatever text GetStr gives.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Bomb
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Bomb");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BombInCD
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BombInCD");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BombTime
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BombTime");
		}
		
	}
	
	/// <summary>
	/// The buff keys split into Group and Single, each with Desc and Name. With
	/// UnionBattle_Buff_Use, UnionBattle_BuffAdd and UnionBattle_BuffTip, that makes seven
	/// buff-related lookups.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Group_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Group_Desc");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Group_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Group_Name");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Single_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Single_Desc");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Single_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Single_Name");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Use
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Use");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BuffAdd
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BuffAdd");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BuffTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BuffTip");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CanZhan
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_CanZhan");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CanZhan_Text
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_CanZhan_Text");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Countdown and UnionBattle_Countdown2 compute no remaining time. Each read
	/// returns the stored text for its key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Countdown
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Countdown");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Countdown2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Countdown2");
		}
		
	}
	
	/// <summary>
	/// The debuff keys Desc, Message, Name, Rest and Use share the UnionBattle_Debuff_ stem.
	/// UnionBattle_DebuffResisted_Message below has no underscore between Debuff and Resisted, so
	/// its literal must keep that form.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Desc");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Message");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Name");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Rest
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Rest");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Use
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Use");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_DebuffResisted_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_DebuffResisted_Message");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_DestroyPoint
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_DestroyPoint");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_End
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_End");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Enemy, UnionBattle_EnemyEffect and UnionBattle_EnemyEmpty are separate rows, as
	/// is UnionBattle_NoEnemy further down. Which one applies is decided by whoever reads them,
	/// since none takes an argument.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Enemy
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Enemy");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_EnemyEffect
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_EnemyEffect");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_EnemyEmpty
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_EnemyEmpty");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Fight
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Fight");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetGongXian
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetGongXian");
		}
		
	}
	
	/// <summary>
	/// The VP text is spread over three keys: UnionBattle_GetVP, UnionBattle_Item_VP and
	/// UnionBattle_Opponent_VP. Changing one row leaves the other two unchanged.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetVP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetVP");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetZiZhong");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HateEffect
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HateEffect");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HateValue
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HateValue");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Help1 and UnionBattle_Help2 put the digit straight after Help with no
	/// underscore, unlike the TREASUREBOXINFO keys. The literal must be copied exactly when adding
	/// Help3.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Help1
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Help1");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Help2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Help2");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_VP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Item_VP");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Item_WIN_LOSE and UnionBattle_Item_WIN_LOSE2 keep the upper-case WIN_LOSE
	/// segment inside an otherwise mixed-case key. The casing is part of the literal sent to
	/// GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_WIN_LOSE
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Item_WIN_LOSE");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_WIN_LOSE2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Item_WIN_LOSE2");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_JueShengDian
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_JueShengDian");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Map
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Map");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Matching
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Matching");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Message");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_MyRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_MyRank");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoBomb
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoBomb");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_NoCondition, NoLevel and NoPermission only return message text. No condition,
	/// level or permission is checked inside these getters.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoCondition
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoCondition");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoEnemy
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoEnemy");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoLevel
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoLevel");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoPermission
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoPermission");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotApply
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NotApply");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotApply2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NotApply2");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Opponent and its Streak, TaoFaLing and VP variants are four separate lookups.
	/// None of them reads opponent data; each returns stored text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_Streak
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent_Streak");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_TaoFaLing
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent_TaoFaLing");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_VP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent_VP");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Prev
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Prev");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Result, UnionBattle_Result_Lose and UnionBattle_Result_Win take no flag.
	/// Choosing the win or lose text means reading the matching property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Result");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result_Lose
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Result_Lose");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result_Win
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Result_Win");
		}
		
	}
	
	/// <summary>
	/// UnionBattle_Reward, UnionBattle_Reward_Exp and UnionBattle_Reward_GongXian end the class.
	/// Like every entry above, each is a read-only static property that calls GetStr once per read
	/// with its own key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Exp
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_Exp");
		}
		
	}
	
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_GongXian
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_GongXian");
		}
		
	}
	
}
