/// <summary>
/// 道具ID: the ID of an item in GameInfo.Item and in UserInfo.userItem. Several names stand for
/// one item (the lack-tip panel of ComUICtrl.createLackTipPanel is chosen by the item's value):
/// stamina 4, march order 5, arena challenge 6 and crusade order 8, as the pages that read those
/// items by number use them (ChuangGuan_SaoDang 4, PVPAttackPage 5, ArenaPage 6, MainPageMeths 14).
/// </summary>
public enum DaoJuID
{
	// 元宝不足（清除冷却）
	Gold = 1,
	QICHUI_BATTLE = Gold,

	// 体力
	Energy = 4,
	EnergyID = Energy,
	TiLi = Energy,
	Tili = Energy,
	XingDongDian = Energy,
	DaoJuIDTiLi = Energy,

	// 行军令
	Refresher = 5,
	XingJunLing = Refresher,
	Boss = Refresher,
	DaoJuIDYongBing = Refresher,

	// 竞技场挑战
	Invite = 6,
	QICHUI_ARENABP = Invite,
	DaoJuIDTiaoZhan = Invite,

	// 讨伐令
	Order = 8,
	LING = Order,
	FightCount = Order,
	FIGHT_NUM = Order,
	DaoJuIDTaoFaLing = Order,

	// 讨伐符
	DaoJuIDTaoFaFu = 9,

	// 改名
	DaoJuIDZhiyinFu = 14,

	// 鉴定石
	AppraisalRock = 20,
	GUANG_DIAN_YI = AppraisalRock,
	Hammer = 21,
	WEI_GUAN = Hammer,
	Island = 22,
	SHU_GUAN = Island,
	Feather = 23,
	WU_GUAN = Feather,
	Cambria = 24,
	QUN_GUAN = Cambria,

	// 宝箱
	DaoJuIDTongBaoXiang = 121,
	DaoJuIDYinBaoXiang = 122,
	DaoJuIDJinBaoXiang = 123,
	DaoJuIDXingHunBaoXiang = 124,
	DaoJuIDZiCaiBaoXiang = 125,
	DaoJuIDNvWuXiaBaoXiang = 126,
	DaoJuIDShuiGuoBaoXiang = 127,
	DaoJuIDMiaoShuBaoXiang = 128,
	DaoJuIDMiaoShuBaoXiangGood = 129,
	DaoJuIDYueDuXingaoBaoXiang = 130,
	DaoJuIDYueDuZhuanShiBaoXiang = 131,
	DaoJuIDYueDuZhuanShi2BaoXiang = 132,
	DaoJuIDYueDuZhuanShi888BaoXiang = 133,

	// 要钥匙的宝箱，和开它的钥匙 (DaoJuNode.DaoJuMatchDic): the stage's chests, which BaoXiangPanel
	// opens with their key and the bag opens in batches (one reward each, as BaoXiangPanel reads them)
	DaoJuIDQinNaiZhidaBaoXiang = 134,
	TongBaoXiang = DaoJuIDQinNaiZhidaBaoXiang,
	tongbaoxiang = TongBaoXiang,
	DaoJuIDYingZhaoZhidaBaoXiang = 135,
	YinBaoXiang = DaoJuIDYingZhaoZhidaBaoXiang,
	yinbaoxiang = YinBaoXiang,
	DaoJuIDShenWangZhidaBaoXiang = 136,
	JinBaoXiang = DaoJuIDShenWangZhidaBaoXiang,
	jinbaoxiang = JinBaoXiang,
	YaoShiIDKey = 137,
	YaoShiIDLine = 138,
	YaoShiIDDiamond = 139,
}
