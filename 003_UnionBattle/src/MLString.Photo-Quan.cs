/*
 * Maps each key name to display text by having every static read-only property pass its own name,
 * spelled exactly, to edStr.Inst.GetStr and return the result. MLString stores nothing itself, so
 * each read asks the Inst accessor again at the moment of the call. The returned text is therefore
 * whatever edStr holds then. Each property also carries an MLAttribute. In this file the attribute
 * varies only in its Languages setting, while Example and Note stay empty and Inline stays false.
 * The class is partial, so these members merge with every other MLString part into one type at
 * compile time.
 */
using UnityEngine;

public partial class MLString {
  /// <summary>
  /// The string passed to GetStr is a literal copy of the property name, case included, and that
  /// pairing holds for every entry in this file. If you rename a property without editing its
  /// literal, or edit the literal alone, the C# name and the looked-up key stop matching, and the
  /// compiler cannot catch it.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_FINISH { get { return edStr.Inst.GetStr("PHOTO_REWARD_FINISH"); } }
  /// <summary>
  /// The property has only a getter, so no caller can assign replacement text through MLString. Any
  /// change to what this entry displays has to come from edStr's side of the lookup.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_GAIN { get { return edStr.Inst.GetStr("PHOTO_REWARD_GAIN"); } }
  /// <summary>
  /// The getter dereferences edStr.Inst on each read. If Inst were null at that moment, calling
  /// GetStr on it would throw a NullReferenceException, so reading any of these properties depends
  /// on edStr being usable first.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_GOLD { get { return edStr.Inst.GetStr("PHOTO_REWARD_GOLD"); } }
  /// <summary>
  /// An attribute has no runtime effect unless some code reads it through reflection. Editing
  /// Languages, Example, Inline or Note here therefore does not alter the GetStr call, which runs
  /// identically whatever the attribute says.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_JUNLING { get { return edStr.Inst.GetStr("PHOTO_REWARD_JUNLING"); } }
  /// <summary>
  /// The PHOTO_REWARD_ entries share a prefix but nothing combines prefix and suffix at runtime.
  /// Each one is its own literal key, so supporting another reward kind means adding a new property
  /// and a matching entry on the edStr side.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_KABAO { get { return edStr.Inst.GetStr("PHOTO_REWARD_KABAO"); } }
  /// <summary>
  /// With Example and Note empty and Inline false, this attribute records nothing but its language
  /// set. The same three values repeat on each attribute, so Languages is the only setting that
  /// tells one entry's metadata from another's.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_TILI { get { return edStr.Inst.GetStr("PHOTO_REWARD_TILI"); } }
  /// <summary>
  /// Static access means callers write MLString.PHOTO_REWARD_YUANBAO with no instance. Because the
  /// getter body runs on every read, a caller that needs the text many times in a loop avoids
  /// repeated GetStr calls only by keeping the result in a local variable.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PHOTO_REWARD_YUANBAO { get { return edStr.Inst.GetStr("PHOTO_REWARD_YUANBAO"); } }
  /// <summary>
  /// PIN_ZHI and the later PinZhi_TiGao are distinct C# identifiers with distinct key literals.
  /// Identifiers are case-sensitive in C#, so both can sit in the same class without clashing.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PIN_ZHI { get { return edStr.Inst.GetStr("PIN_ZHI"); } }
  /// <summary>
  /// PING_JIA and the PINGJIA_ entries that follow differ only by an underscore. A slip in either
  /// the name or its literal yields a key that silently differs from the intended one.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PING_JIA { get { return edStr.Inst.GetStr("PING_JIA"); } }
  /// <summary>
  /// This entry and PINGJIA_GOOGLE_PLAY are marked for all languages, while the PINGJIA_FB between
  /// them is not. That shows the Languages setting is chosen per property rather than per prefix
  /// group.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PINGJIA_APP_STORE { get { return edStr.Inst.GetStr("PINGJIA_APP_STORE"); } }
  /// <summary>
  /// Languages is EN here, but the getter contains no language check. Code can still read
  /// PINGJIA_FB while any language is active, and what comes back then depends entirely on
  /// edStr.GetStr.
  /// </summary>
  [MLAttribute(Languages = LanguageType.EN, Example = "", Inline = false, Note = "")]
  public static string PINGJIA_FB { get { return edStr.Inst.GetStr("PINGJIA_FB"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PINGJIA_GOOGLE_PLAY { get { return edStr.Inst.GetStr("PINGJIA_GOOGLE_PLAY"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PinZhi_TiGao { get { return edStr.Inst.GetStr("PinZhi_TiGao"); } }
  /// <summary>
  /// The upper-case PLAYERINFO_ family and the later mixed-case PlayerInfo family are separate
  /// keys. Where their words overlap, they still do not share entries, and each needs its own text.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_HAOYOUSHU { get { return edStr.Inst.GetStr("PLAYERINFO_HAOYOUSHU"); } }
  /// <summary>
  /// The JINGJISHENGLI and JINGJISHIBAI entries form a pair read through separate properties. A
  /// view that shows both triggers two independent GetStr calls, with no shared caching between
  /// them.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_JINGJISHENGLI { get { return edStr.Inst.GetStr("PLAYERINFO_JINGJISHENGLI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_JINGJISHIBAI { get { return edStr.Inst.GetStr("PLAYERINFO_JINGJISHIBAI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_LINGDISHU { get { return edStr.Inst.GetStr("PLAYERINFO_LINGDISHU"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_TAOFASHENGLI { get { return edStr.Inst.GetStr("PLAYERINFO_TAOFASHENGLI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_TAOFASHIBAI { get { return edStr.Inst.GetStr("PLAYERINFO_TAOFASHIBAI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_WANJIAXINXI { get { return edStr.Inst.GetStr("PLAYERINFO_WANJIAXINXI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PLAYERINFO_WUJIANGSHU { get { return edStr.Inst.GetStr("PLAYERINFO_WUJIANGSHU"); } }
  /// <summary>
  /// Declaration order has no effect on lookup, because each property is an independent static
  /// member. Grouping by prefix only helps a reader find an entry and notice a name already in use.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoBase { get { return edStr.Inst.GetStr("PlayerInfoBase"); } }
  /// <summary>
  /// All parts of the partial MLString share one member namespace. Adding a property here whose
  /// name already exists in another MLString part fails to compile, and adding it with a different
  /// name but the same literal gives two properties reading one key.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoClan { get { return edStr.Inst.GetStr("PlayerInfoClan"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoClanInfo { get { return edStr.Inst.GetStr("PlayerInfoClanInfo"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoCombat { get { return edStr.Inst.GetStr("PlayerInfoCombat"); } }
  /// <summary>
  /// PlayerInfoGuanzhi and its suffixed variants, from Adviser to Vice, are each looked up by their
  /// own full literal. Nothing here falls back from a missing variant to the base PlayerInfoGuanzhi
  /// text.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhi { get { return edStr.Inst.GetStr("PlayerInfoGuanzhi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiAdviser { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiAdviser"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiCaptaincy { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiCaptaincy"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiChief { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiChief"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiCounselor { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiCounselor"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiGeneral { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiGeneral"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiGuarder { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiGuarder"); } }
  /// <summary>
  /// PlayerInfoGuanzhiNormal is just another suffix in the same family. Choosing among these
  /// variants at runtime has to happen in calling code, since MLString offers no accessor that
  /// takes the suffix as a parameter.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiNormal { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiNormal"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoGuanzhiVice { get { return edStr.Inst.GetStr("PlayerInfoGuanzhiVice"); } }
  /// <summary>
  /// PlayerInfoHighRank and PlayerInfoJingjiRank both end in Rank but are unrelated keys as far as
  /// this code goes. Each returns only its own entry's text.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoHighRank { get { return edStr.Inst.GetStr("PlayerInfoHighRank"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoJingjiRank { get { return edStr.Inst.GetStr("PlayerInfoJingjiRank"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoJunxian { get { return edStr.Inst.GetStr("PlayerInfoJunxian"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoLing { get { return edStr.Inst.GetStr("PlayerInfoLing"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoLingdi { get { return edStr.Inst.GetStr("PlayerInfoLingdi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoPkLose { get { return edStr.Inst.GetStr("PlayerInfoPkLose"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoPkWin { get { return edStr.Inst.GetStr("PlayerInfoPkWin"); } }
  /// <summary>
  /// PlayerInfoRecover, PlayerInfoRecoverHaste and PlayerInfoRecoverTime share a stem but are three
  /// separate lookups. Removing the base entry would not affect the two longer ones, and the
  /// reverse also holds.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoRecover { get { return edStr.Inst.GetStr("PlayerInfoRecover"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoRecoverHaste { get { return edStr.Inst.GetStr("PlayerInfoRecoverHaste"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoRecoverTime { get { return edStr.Inst.GetStr("PlayerInfoRecoverTime"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoTi { get { return edStr.Inst.GetStr("PlayerInfoTi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PlayerInfoTitle { get { return edStr.Inst.GetStr("PlayerInfoTitle"); } }
  /// <summary>
  /// The three PP_ entries are the only ones marked ZH in this file. As with the EN entry, the mark
  /// is metadata, and the getter still calls GetStr whatever language is current.
  /// </summary>
  [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
  public static string PP_Center { get { return edStr.Inst.GetStr("PP_Center"); } }
  [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
  public static string PP_ContactUs { get { return edStr.Inst.GetStr("PP_ContactUs"); } }
  /// <summary>
  /// PP_ZoneID follows the same ZH marking as PP_Center and PP_ContactUs. Changing one of the three
  /// to another language set does not carry over to the others.
  /// </summary>
  [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
  public static string PP_ZoneID { get { return edStr.Inst.GetStr("PP_ZoneID"); } }
  /// <summary>
  /// The PVP_ prefix covers the largest group in this file. Its members mix upper-case and
  /// mixed-case segments, and each segment's casing is copied exactly into the key literal.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ActivityComing { get { return edStr.Inst.GetStr("PVP_ActivityComing"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ActivityContinue { get { return edStr.Inst.GetStr("PVP_ActivityContinue"); } }
  /// <summary>
  /// Multi-segment names like PVP_BiWu_DuiShou_XuanZe keep every underscore in the key. Tidying the
  /// name by dropping or merging segments would change the key it reads.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_BiWu_DuiShou_XuanZe { get { return edStr.Inst.GetStr("PVP_BiWu_DuiShou_XuanZe"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_DuiShou { get { return edStr.Inst.GetStr("PVP_DuiShou"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_GongJi { get { return edStr.Inst.GetStr("PVP_GongJi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_GuoGuan_JiangLi { get { return edStr.Inst.GetStr("PVP_GuoGuan_JiangLi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_Help { get { return edStr.Inst.GetStr("PVP_Help"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JinDu { get { return edStr.Inst.GetStr("PVP_JinDu"); } }
  /// <summary>
  /// PVP_JiSha_ZhanGong2 differs from PVP_JiSha_ZhanGong only by a trailing digit. The digit is
  /// part of the literal, so the two are independent entries rather than indexed forms of one.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JiSha_ZhanGong { get { return edStr.Inst.GetStr("PVP_JiSha_ZhanGong"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JiSha_ZhanGong2 { get { return edStr.Inst.GetStr("PVP_JiSha_ZhanGong2"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian { get { return edStr.Inst.GetStr("PVP_JunXian"); } }
  /// <summary>
  /// The _Add and _Del suffixes on PVP_JunXian give two fixed keys. Code that shows one or the
  /// other must pick the property itself, because no parameterised accessor exists here.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian_Add { get { return edStr.Inst.GetStr("PVP_JunXian_Add"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian_Del { get { return edStr.Inst.GetStr("PVP_JunXian_Del"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian_JiaCheng { get { return edStr.Inst.GetStr("PVP_JunXian_JiaCheng"); } }
  /// <summary>
  /// PVP_JunXian_Keep and PVP_JunXian_TiSheng extend the same family with two more fixed keys. None
  /// of the PVP_JunXian entries reads another's text.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian_Keep { get { return edStr.Inst.GetStr("PVP_JunXian_Keep"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian_TiSheng { get { return edStr.Inst.GetStr("PVP_JunXian_TiSheng"); } }
  /// <summary>
  /// PVP_JunXian2 sits apart from PVP_JunXian by its suffix. As with the other numbered names, the
  /// digit belongs to the literal key and not to any index.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXian2 { get { return edStr.Inst.GetStr("PVP_JunXian2"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXianBuZu { get { return edStr.Inst.GetStr("PVP_JunXianBuZu"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXianJiangLi { get { return edStr.Inst.GetStr("PVP_JunXianJiangLi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_JunXianTip { get { return edStr.Inst.GetStr("PVP_JunXianTip"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_LianJi { get { return edStr.Inst.GetStr("PVP_LianJi"); } }
  /// <summary>
  /// PVP_LianSheng, with its _Add, _Del and _ZhanGong forms, follows the same pattern as the
  /// PVP_JunXian group. Each form is a standalone key, so editing one form's text leaves the others
  /// untouched.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_LianSheng { get { return edStr.Inst.GetStr("PVP_LianSheng"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_LianSheng_Add { get { return edStr.Inst.GetStr("PVP_LianSheng_Add"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_LianSheng_Del { get { return edStr.Inst.GetStr("PVP_LianSheng_Del"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_LianSheng_ZhanGong { get { return edStr.Inst.GetStr("PVP_LianSheng_ZhanGong"); } }
  /// <summary>
  /// PVP_MeiRi_0 through PVP_MeiRi_3 are four fixed properties whose digits are baked into the
  /// literals. MLString gives no way to reach them by a computed number, only by naming each
  /// property.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_MeiRi_0 { get { return edStr.Inst.GetStr("PVP_MeiRi_0"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_MeiRi_1 { get { return edStr.Inst.GetStr("PVP_MeiRi_1"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_MeiRi_2 { get { return edStr.Inst.GetStr("PVP_MeiRi_2"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_MeiRi_3 { get { return edStr.Inst.GetStr("PVP_MeiRi_3"); } }
  /// <summary>
  /// The key literal repeats the property's exact mixed casing, MengJI. Any data on the edStr side
  /// must use that same spelling for this entry to match.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_MengJI { get { return edStr.Inst.GetStr("PVP_MengJI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_PingJi { get { return edStr.Inst.GetStr("PVP_PingJi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_QuanShuXing_TiSheng { get { return edStr.Inst.GetStr("PVP_QuanShuXing_TiSheng"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShenJia { get { return edStr.Inst.GetStr("PVP_ShenJia"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShouJiang { get { return edStr.Inst.GetStr("PVP_ShouJiang"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShouJiang_ZhengRong { get { return edStr.Inst.GetStr("PVP_ShouJiang_ZhengRong"); } }
  /// <summary>
  /// PVP_ShuaXin heads a family with _Cost, _Empty, _NotEnough and a separate PVP_ShuaXin2. All
  /// five are individual lookups, with no shared base text assembled in this class.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShuaXin { get { return edStr.Inst.GetStr("PVP_ShuaXin"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShuaXin_Cost { get { return edStr.Inst.GetStr("PVP_ShuaXin_Cost"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShuaXin_Empty { get { return edStr.Inst.GetStr("PVP_ShuaXin_Empty"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShuaXin_NotEnough { get { return edStr.Inst.GetStr("PVP_ShuaXin_NotEnough"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ShuaXin2 { get { return edStr.Inst.GetStr("PVP_ShuaXin2"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_SuoXu_ZhanGong { get { return edStr.Inst.GetStr("PVP_SuoXu_ZhanGong"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_TiLi { get { return edStr.Inst.GetStr("PVP_TiLi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_TongGuan_JiangLi { get { return edStr.Inst.GetStr("PVP_TongGuan_JiangLi"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_WuJunXian { get { return edStr.Inst.GetStr("PVP_WuJunXian"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_XiaoHao_JunLing { get { return edStr.Inst.GetStr("PVP_XiaoHao_JunLing"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ZhanJiang { get { return edStr.Inst.GetStr("PVP_ZhanJiang"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string PVP_ZongZhanGong { get { return edStr.Inst.GetStr("PVP_ZongZhanGong"); } }
  /// <summary>
  /// The QIAN_ entries share a prefix with the later QIANG_HUA and QianWang_JianDing only by
  /// spelling. They are unrelated keys with no grouping logic between them.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIAN_DAO { get { return edStr.Inst.GetStr("QIAN_DAO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIAN_JIN { get { return edStr.Inst.GetStr("QIAN_JIN"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIAN_SAN_WU_JIANG { get { return edStr.Inst.GetStr("QIAN_SAN_WU_JIANG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIAN_ZHI_TIAO_JIAN { get { return edStr.Inst.GetStr("QIAN_ZHI_TIAO_JIAN"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIANG_HUA { get { return edStr.Inst.GetStr("QIANG_HUA"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIANG_HUA_BIAO_TI_TIP { get { return edStr.Inst.GetStr("QIANG_HUA_BIAO_TI_TIP"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIANGHUA_WEIJIESUO { get { return edStr.Inst.GetStr("QIANGHUA_WEIJIESUO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QianWang_JianDing { get { return edStr.Inst.GetStr("QianWang_JianDing"); } }
  /// <summary>
  /// QIE_CUO and QIE_HUAN_ZHANG_HAO begin a run of short prefix groups. They follow the same
  /// one-property-one-literal rule as everything above.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIE_CUO { get { return edStr.Inst.GetStr("QIE_CUO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIE_HUAN_ZHANG_HAO { get { return edStr.Inst.GetStr("QIE_HUAN_ZHANG_HAO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIN_MI_DU { get { return edStr.Inst.GetStr("QIN_MI_DU"); } }
  /// <summary>
  /// The QING_ entries are many near-identical names that differ in one or two segments. Copying a
  /// neighbouring property to make a new one means changing both the identifier and the literal, or
  /// the copy reads the neighbour's text.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_SHU_RU_NICKNAME { get { return edStr.Inst.GetStr("QING_SHU_RU_NICKNAME"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XIAN_JIAN_DING { get { return edStr.Inst.GetStr("QING_XIAN_JIAN_DING"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_JIAN_ZHUANG { get { return edStr.Inst.GetStr("QING_XUAN_JIAN_ZHUANG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_WU_JIANG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZE_DAO { get { return edStr.Inst.GetStr("QING_XUAN_ZE_DAO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZE_GOU_MAI { get { return edStr.Inst.GetStr("QING_XUAN_ZE_GOU_MAI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZE_JUE_XING_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_JUE_XING_WU_JIANG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZE_SHI_YONG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_SHI_YONG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZE_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_WU_JIANG"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QING_XUAN_ZHUANG_BEI { get { return edStr.Inst.GetStr("QING_XUAN_ZHUANG_BEI"); } }
  /// <summary>
  /// QINGSHURU_LIBAO_CDKEY has no underscore between its first two words, unlike the QING_ group
  /// above. The literal matches that spelling exactly, so lookups depend on it staying so.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QINGSHURU_LIBAO_CDKEY { get { return edStr.Inst.GetStr("QINGSHURU_LIBAO_CDKEY"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QIU_ZHU { get { return edStr.Inst.GetStr("QIU_ZHU"); } }
  /// <summary>
  /// QQ_QUN and QQ_QUN_91 are separate keys. The trailing digits of the second are only part of its
  /// name and literal, not a value that gets passed anywhere.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QQ_QUN { get { return edStr.Inst.GetStr("QQ_QUN"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QQ_QUN_91 { get { return edStr.Inst.GetStr("QQ_QUN_91"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QU_CHUANG_GUAN { get { return edStr.Inst.GetStr("QU_CHUANG_GUAN"); } }
  /// <summary>
  /// QU_XIAO and QU_XIAO_GOU_MAI are independent lookups. Changing the shorter entry's text does
  /// not alter the longer one, even though their names overlap.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QU_XIAO { get { return edStr.Inst.GetStr("QU_XIAO"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QU_XIAO_GOU_MAI { get { return edStr.Inst.GetStr("QU_XIAO_GOU_MAI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_BU_HUI_FU_SHI_JIAN { get { return edStr.Inst.GetStr("QUAN_BU_HUI_FU_SHI_JIAN"); } }
  /// <summary>
  /// QUAN_FU_HOU and the last entry, Quanfuhou_XuyaoVIP, differ in casing and underscores. They are
  /// distinct identifiers and distinct keys, so each needs its own text on the edStr side.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_FU_HOU { get { return edStr.Inst.GetStr("QUAN_FU_HOU"); } }
  /// <summary>
  /// QUAN_JUN_FANG_YU, QUAN_JUN_GONG_JI and the third QUAN_JUN_ entry form a trio of separate keys.
  /// Each literal copies its own name, so the third entry's key must be spelled exactly as its
  /// property is.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_JUN_FANG_YU { get { return edStr.Inst.GetStr("QUAN_JUN_FANG_YU"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_JUN_GONG_JI { get { return edStr.Inst.GetStr("QUAN_JUN_GONG_JI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_JUN_SEHNG_MING_LI { get { return edStr.Inst.GetStr("QUAN_JUN_SEHNG_MING_LI"); } }
  /// <summary>
  /// The QUAN_WU_ trio parallels the QUAN_JUN_ trio but shares no keys with it. Both sets can be
  /// edited on their own.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_WU_FANG_YU_LI { get { return edStr.Inst.GetStr("QUAN_WU_FANG_YU_LI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_WU_JIANG_GONG_JI_LI { get { return edStr.Inst.GetStr("QUAN_WU_JIANG_GONG_JI_LI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_WU_SHENG_MING_LI { get { return edStr.Inst.GetStr("QUAN_WU_SHENG_MING_LI"); } }
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string QUAN_XUAN { get { return edStr.Inst.GetStr("QUAN_XUAN"); } }
  /// <summary>
  /// This is the last member of this MLString part. New entries added after it follow the same
  /// shape: a MLAttribute with its Languages set, then a getter that passes its own exact name to
  /// edStr.Inst.GetStr.
  /// </summary>
  [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
  public static string Quanfuhou_XuyaoVIP { get { return edStr.Inst.GetStr("Quanfuhou_XuyaoVIP"); } }
}
