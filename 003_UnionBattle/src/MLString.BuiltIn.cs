//----------------------------------------------
// 防止加载其他文本内容时错误
//----------------------------------------------
public partial class MLString {
	
	/// <summary>
	/// Picks the app title in a fixed order. A build whose ThirdParty is GaoQ gets AppNameGaoQ
	/// whatever curConfig says. Otherwise the XCYJH config gets a literal title, either QXTX config
	/// (Tiga or Normal) gets AppNameQXTX, and any other config falls back to AppName. curConfig is
	/// an int, so each enum member is cast before comparing.
	/// </summary>
	public static string GetAppName(){
		if(GameConfig.ThirdParty == ThirdPartyType.GaoQ)
			return AppNameGaoQ;
		else if(GameConfig.curConfig == (int)ConfigsType.XCYJH)
			return "掌上名将";
		else if(GameConfig.curConfig == (int) ConfigsType.QXTX_Tiga || GameConfig.curConfig == (int) ConfigsType.QXTX_Normal)
			return AppNameQXTX;
		else
			return AppName;
	}

	//游戏数据更新中...
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string UpdateGameInfo{
		// Like every getter in this class, it reads GameConfig.Language on each access and caches
		// nothing, so a language switch shows up on the next read. The branches test EN, KR, TW,
		// ZH, TH and VN in that order, and any other LanguageType value falls through to
		// string.Empty, so callers get empty text rather than null.
		get{
			if(GameConfig.Language == LanguageType.EN) {
				return "Game data updating…";
			}else if(GameConfig.Language == LanguageType.KR){
				return "正在更新游戏数据...";
			}else if(GameConfig.Language == LanguageType.TW){
				return "正在更新遊戲資料...";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "正在更新游戏数据...";
			}else if(GameConfig.Language == LanguageType.TH){
				return "กำลังอัพเดทข้อมูลเกม...";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Đang cập nhât dữ liệu trò chơi...";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//初始化中...
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string Loading{
		// Same six-language selection and empty fallback as UpdateGameInfo; only the EN text uses
		// the single ellipsis character, and the others write three periods.
		get{			
			if(GameConfig.Language == LanguageType.EN) {
				return "Initializing…please wait";
			}else if(GameConfig.Language == LanguageType.KR){
				return "初始化中...";
			}else if(GameConfig.Language == LanguageType.TW){
				return "初始化中...請稍候...";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "初始化中...请稍候...";
			}else if(GameConfig.Language == LanguageType.TH){
				return "กำลังตั้งต้นค่า... กรุณารอสักครู่...";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Đang khởi tạo...Vui lòng chờ...";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//合并差量包时发生错误，请确认之后重试。
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string MergeError{
		// Same selection and fallback; none of these texts has format placeholders, so they can be
		// shown as they are.
		get{
			if(GameConfig.Language == LanguageType.EN) {
				return "Data merge error. Please check and try again.";
			}else if(GameConfig.Language == LanguageType.KR){
				return "merge error.";
			}else if(GameConfig.Language == LanguageType.TW){
				return "合併差量包時發生錯誤，請確認之後重試。";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "合并差量包时发生错误，请确认之后重试。";
			}else if(GameConfig.Language == LanguageType.TH){
				return "เกิดข้อผิดพลาดตอนรวมห่อ กรุณาตรวจสอบแล้วลองใหม่อีกครั้ง";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Có lỗi khi kết hợp gói chất lượng kém,hãy xác nhận rồi thử lại.";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//发现有新版本,请立即更新.\r\n提示: 请在网络环境允许的情况下更新.
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string QIANGZHI_GENGXIN {
		// Two-line message: in EN, KR, TW and ZH the \r\n splits the update demand from the hint,
		// while TH and VN keep both on one line. In every language the hint sits inside a
		// [#ff0000] … [#] span, a red hex color code, so any rewording must keep both markers
		// paired.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				// Here a space follows [#ff0000] inside the span, so the colored text starts with
				// a space.
				return "A new version is detected. Please update immediately.\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}else if(GameConfig.Language == LanguageType.KR){
				return "새로운 버전이 있습니다. 지금 업데이트 하시길 바랍니다.  \r\n힌트: [#ff0000]좋은 네크워크 환경에서 업데이트 진행을 하시길 바랍니다[#]..";
			}else if(GameConfig.Language == LanguageType.TW){
				return "發現有新版本,請立即更新.\r\n提示: [#ff0000]請在網路環境允許的情況下更新[#]..";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "发现有新版本,请立即更新.\r\n提示: [#ff0000]请在网络环境允许的情况下更新[#]..";
			}else if(GameConfig.Language == LanguageType.TH){
				return "พบเวอร์ชั่นใหม่ โปรดอัพเดททันที ข้อความ: [#ff0000]โปรดอัพเดทในเวลาที่อินเตอร์เน็ทสามารถใช้งานได้[#]..";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Phát hiện có phiên bản mới,hãy cập nhật ngay.Gợi ý: [#ff0000] Cập nhật trong điều kiện mạng cho phép [#]..";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//发现有新版本,是否要立即更新?\r\n提示: 请在网络环境允许的情况下更新.
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string TISHI_GENGXIN {
		// Same layout as QIANGZHI_GENGXIN, but every text asks whether to update now instead of
		// demanding it; here TH also has the \r\n break and only VN stays on one line.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "A new version is detected. Do you wish to update now?\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}else if(GameConfig.Language == LanguageType.KR){
				return "새로운 버전이 있습니다. 지금 업데이트 하시겠습니까? \r\n힌트: [#ff0000]좋은 네크워크 환경에서 업데이트 진행을 하시길 바랍니다[#]..";
			}else if(GameConfig.Language == LanguageType.TW){
				return "發現有新版本,是否要立即更新?\r\n提示: [#ff0000]請在網路環境允許的情況下更新[#]..";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "发现有新版本,是否要立即更新?\r\n提示: [#ff0000]请在网络环境允许的情况下更新[#]..";
			}else if(GameConfig.Language == LanguageType.TH){
				return "พบเวอร์ชั่นใหม่ คุณต้องการที่จะอัพเดตตอนนี้ไหม?\r\nTip : [#ff0000] กรุณาอัพเดตตอนที่ยังใช้อินเตอร์เนทได้อยู่[#]..";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Phát hiện có phiên bản mới,có cập nhật ngay không? Gợi ý: [#ff0000] Hãy cập nhật trong điều kiện mạng cho phép[#]..";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//当前网络不可用，是否重试？
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string NET_MESSAGE_ERR {
		// The ZH and VN texts end by asking whether to retry, while EN, KR, TW and TH tell the
		// player to try again, so the same message reads as a question only in those two
		// languages.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Master, your network connection is unstable. Please try again.";
			}else if(GameConfig.Language == LanguageType.KR){
				return "네트워크 상태가 불안정합니다. 잠시 후에 다시 시도하세요.";
			}else if(GameConfig.Language == LanguageType.TW){
				return "主公，您的網路連線較弱，請稍後重試";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "主公，您的网络不太给力，是否重试？";
			}else if(GameConfig.Language == LanguageType.TH){
				return "นายท่าน, อินเตอร์เน็ทของท่านไม่ค่อยเสถียร กรุณาลองใหม่อีกครั้ง";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Chủ công,mạng của ngài không tốt lắm,thử lại?";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//服务器连接超时， 请检查网络。
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string TimeOutString {
		// The TW and ZH texts keep a space after the full-width comma, and that space is part of
		// the returned string.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Server timeout. Please check your internet connection.";
			}else if(GameConfig.Language == LanguageType.KR){
				return "서버 연결 시간이 초과 되었습니다. 네트워크를 점검하세요.";
			}else if(GameConfig.Language == LanguageType.TW){
				return "伺服器連線逾時， 請檢查網路。";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "服务器连接超时， 请检查网络。";
			}else if(GameConfig.Language == LanguageType.TH){
				return "หมดเวลาการเชื่อมต่อเซอร์เวอร์, กรุณาเช็คการเชื่อมต่ออินเตอร์เน็ตของท่าน";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Kết nối máy chủ quá giờ,vui lòng kiểm tra lại mạng.";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//网络错误或存储空间不足，请确认之后重试。
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string WANG_LUO_CUO_WU {
		// One message covers both a network failure and a lack of storage; the TW, ZH, TH and VN
		// texts address the player with the same honorific used in NET_MESSAGE_ERR.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Due to unstable network connection or lack of storage, please check and try again.";
			}else if(GameConfig.Language == LanguageType.KR){
				return "네트워크 오류 또는 저장공간이 부족합니다. 확인 후, 다시 시도하세요.";
			}else if(GameConfig.Language == LanguageType.TW){
				return "主公，您的網路錯誤或存儲空間不足，請確認之後重試。";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "主公，您的网络错误或存储空间不足，请确认之后重试。";
			}else if(GameConfig.Language == LanguageType.TH){
				return "นายท่าน,เนื่องด้วยอินเตอร์เน็ทของท่านไม่เสถียรหรือพื้นที่จัดเก็บไม่พอ, โปรดตรวจสอบแล้วลองใหม่อีกครั้ง";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Chủ công,lỗi mạng hoặc không gian lưu không đủ,xác nhận rồi thử lại.";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//网络未连接，请确认后重试。
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string WANG_LUO_WEI_LIAN_JIE {
		// Text for no network connection at all, as distinct from the unstable-connection text of
		// NET_MESSAGE_ERR; in every language it asks the player to check and retry.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Unable to detect your network connection. Please check and try again.";
			}else if(GameConfig.Language == LanguageType.KR){
				return "인터넷에 연결되지 않았습니다. 확인 후, 다시 시도하세요.";
			}else if(GameConfig.Language == LanguageType.TW){
				return "主公，您的網路未連線，請確認後重試。";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "主公，您的网络未连接，请确认后重试。";
			}else if(GameConfig.Language == LanguageType.TH){
				return "นายท่าน,ไม่สามารถเชื่อมต่ออินเตอร์เน็ทได้, โปรดตรวจสอบแล้วลองใหม่อีกครั้ง";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Chủ công,mạng của ngài chưa được kết nối,xác nhận rồi thử lại.";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//提示
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string Tip {
		// Single-word title; the TW and ZH branches return the same characters.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Hint";
			}else if(GameConfig.Language == LanguageType.KR){
				return "힌트";
			}else if(GameConfig.Language == LanguageType.TW){
				return "提示";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "提示";
			}else if(GameConfig.Language == LanguageType.TH){
				return "เคล็ดลับ";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Gợi ý";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//确定
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string QUE_DING {
		// Confirm label; EN is the only text written in all capitals.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "CONFIRM";
			}else if(GameConfig.Language == LanguageType.KR){
				return "확인";
			}else if(GameConfig.Language == LanguageType.TW){
				return "確定";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "确定";
			}else if(GameConfig.Language == LanguageType.TH){
				return "ยืนยัน";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Chắc chắn";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//退出游戏
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string TUI_CHU_YOU_XI {
		// EN is the single word "Exit", while the other languages spell out leaving the game, so
		// label lengths differ a lot between languages.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Exit";
			}else if(GameConfig.Language == LanguageType.KR){
				return "게임 나가기";
			}else if(GameConfig.Language == LanguageType.TW){
				return "退出遊戲";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "退出游戏";
			}else if(GameConfig.Language == LanguageType.TH){
				return "ออกจากเกม";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Thoát khỏi trò chơi";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//回主页
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string ZHU_YE {
		// Label for going back to the main page; EN uses just "Main".
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Main";
			}else if(GameConfig.Language == LanguageType.KR){
				return "메인";
			}else if(GameConfig.Language == LanguageType.TW){
				return "回主頁";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "回主页";
			}else if(GameConfig.Language == LanguageType.TH){
				return "หน้าหลัก";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Quay lại trang chủ";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//跳过
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string TIAO_GUO {
		// Skip label, with the same six-language selection and empty fallback.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Skip";
			}else if(GameConfig.Language == LanguageType.KR){
				return "건너뛰기";
			}else if(GameConfig.Language == LanguageType.TW){
				return "跳過";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "跳过";
			}else if(GameConfig.Language == LanguageType.TH){
				return "ข้าม";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Bỏ qua";
			}else{	
				return string.Empty;
			}
		}
	}
	
	//更新
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=true,Note="")]
	public static string GENG_XIN {
		// Update label; TW and ZH return the same two characters.
		get {
			if(GameConfig.Language == LanguageType.EN) {
				return "Update";
			}else if(GameConfig.Language == LanguageType.KR){
				return "업데이트";
			}else if(GameConfig.Language == LanguageType.TW){
				return "更新";
			}else if(GameConfig.Language == LanguageType.ZH){
				return "更新";
			}else if(GameConfig.Language == LanguageType.TH){
				return "อัพเดต";
			}else if(GameConfig.Language == LanguageType.VN){
				return "Cập nhật";
			}else{	
				return string.Empty;
			}
		}
	}
	//维护消息
	[MLAttribute(Languages=LanguageType.ZH,Example="",Inline=true,Note="")]
	public static string WeiHuXiaoXi
	{
		// Unlike the properties above, this one and the three ND_ properties after it are tagged
		// for ZH only and return text only for ZH. EN, KR, TW, TH, VN and any other language all
		// get an empty string, so callers in other languages must expect to show nothing.
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.ZH)
			{
				return "维护消息";
			}
			else if (GameConfig.Language == LanguageType.TH)
			{
				return "";
			}
			else if (GameConfig.Language == LanguageType.VN)
			{
				return "";
			}
			else
			{
				return string.Empty;
			}
		}
	}

	//下载
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = true, Note = "")]
	public static string ND_XIA_ZAI
	{
		// Download label, produced only for ZH, as in WeiHuXiaoXi.
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.ZH)
			{
				return "下载";
			}
			else if (GameConfig.Language == LanguageType.TH)
			{
				return  "";
			}
			else if (GameConfig.Language == LanguageType.VN)
			{
				return "";
			}
			else
			{
				return string.Empty;
			}
		}
	}

	//退出
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = true, Note = "")]
	public static string ND_TUI_CHU
	{
		// Quit label, ZH only; its text is the first two characters of TUI_CHU_YOU_XI's ZH text.
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.ZH)
			{
				return "退出";
			}
			else if (GameConfig.Language == LanguageType.TH)
			{
				return "";
			}
			else if (GameConfig.Language == LanguageType.VN)
			{
				return "";
			}
			else
			{
				return string.Empty;
			}
		}
	}

	//发现有数据更新{0}，是否立刻下载？
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = true, Note = "")]
	public static string ND_DOWNLOAD_CONFIRM
	{
		// The ZH text holds a {0} slot, so callers pass it through string.Format with one argument
		// to fill it; the other languages return empty text, which formats to empty whatever the
		// argument.
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			else if (GameConfig.Language == LanguageType.ZH)
			{
				return "发现有数据更新{0}，是否立刻下载？";
			}
			else if (GameConfig.Language == LanguageType.TH)
			{
				return "";
			}
			else if (GameConfig.Language == LanguageType.VN)
			{
				return "";
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
