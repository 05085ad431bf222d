/*
 * Collects the program's version label and the request addresses it uses, as public static strings
 * that any code can reassign at run time. Most entries are paths that start with a slash and carry
 * no host. imageUrl, javaaddrshost and, inside the region, wscpay and invoiceDownload hold full
 * addresses instead. Many operations come in pairs: a plain form and one suffixed _ht, and the
 * region adds pairs with and without Crc32 in the name. Several region entries end in an open
 * query parameter such as startRecordNo= or terminalNo=, so they are incomplete until a value is
 * appended.
 */
namespace SolbeNor
{
	public static class Const
	{
		/// <summary>
		/// The label keeps its parentheses, so it can be appended to other text as it stands.
		/// </summary>
		public static string version = "(V1.2.6)";
		/// <summary>
		/// Unlike the path entries, this is a complete address rather than a path under a host.
		/// </summary>
		public static string imageUrl = "https://portal.example/sptccmngr/imgurl";
		/// <summary>
		/// The host address has no trailing slash, which matches the leading slash on the path
		/// entries below.
		/// </summary>
		public static string javaaddrshost = "https://portal.example";
		/// <summary>
		/// Like most entries, this path ends in an exclamation mark followed by a method word, here
		/// send.
		/// </summary>
		public static string check = "/evvoto/card/tCardCheck!send";
		/// <summary>
		/// Each operation below has a plain entry and, where present, a second entry suffixed _ht.
		/// Going by the comments on exception_jt and exception_ht, the _ht form serves the 沪通 card
		/// and the plain form serves the 交通 card.
		/// </summary>
		public static string recharge = "/evvoto/card/cardRecharge!send";
		public static string recharge_ht = "/evvoto/card/scardRechargeEA!send";
		/// <summary>
		/// recharge, moveout and moveinto each have a matching confirm entry, again in plain and
		/// _ht forms.
		/// </summary>
		public static string recharge_confirm = "/evvoto/card/tCardRechargeConfirm!send";
		public static string recharge_confirm_ht = "/evvoto/card/scardRechargeConfirm!send";
		public static string moveout = "/evvoto/card/tcardMoveout!send";
		public static string moveout_confirm = "/evvoto/card/tcardMoveoutConfirm!send";
		public static string moveout_ht = "/evvoto/card/scardMoveOutEa!send";
		public static string moveout_confirm_ht = "/evvoto/card/scardMoveoutConfrim!send";
		/// <summary>
		/// These login paths sit under /evvoto/account rather than /evvoto/card, like the other
		/// account entries.
		/// </summary>
		public static string account = "/evvoto/account/login!send";
		/// <summary>
		/// The region's loginInit uses the same sendPublicKeyCa resource but writes the exclamation
		/// mark percent-encoded as %21.
		/// </summary>
		public static string account_login2 = "/evvoto/account/sendPublicKeyCa!send";
		public static string moveinto = "/evvoto/card/tcardMoveInto!send";
		public static string moveinto_ht = "/evvoto/card/scardMoveIntoEa!send";
		public static string moveinto_confirm = "/evvoto/card/tcardMoveIntoConfirm!send";
		public static string moveinto_confirm_ht = "/evvoto/card/scardMoveIntoConfirm!send";
		/// <summary>
		/// A single entry with no _ht counterpart, unlike the card operations above it.
		/// </summary>
		public static string externalauth = "/evvoto/card/cpuEA!send";

		/// <summary>
		/// Renewal again comes as a plain path and an _ht path, and the _ht path uses the Ea ending
		/// seen on other _ht entries.
		/// </summary>
		public static string renew = "/evvoto/card/tcardCpuModifyPeriod!send";
		public static string renew_ht = "/evvoto/card/scardModifyPeriodEa!send";

		/// <summary>
		/// The region's accountNo repeats this same path with an added x=1 query parameter.
		/// </summary>
		public static string accountnumber = "/evvoto/card/accountNoForWeb!send";

		public static string exception_jt = "/evvoto/card/tcardException!send"; // 交通卡异常处理
		public static string exception_ht = "/evvoto/card/scardException!send"; // 沪通卡异常处理

		/// <summary>
		/// Ends in !detailQuery rather than !send. The region's unfinishedRecord likewise ends in
		/// !recordQuery.
		/// </summary>
		public static string unfinished = "/evvoto/account/accountUnfinished!detailQuery";

		/// <summary>
		/// A plain card path with no _ht or confirm partner.
		/// </summary>
		public static string records = "/evvoto/card/readTransactionRecords!send";

		/// <summary>
		/// The two caManage entries sit in their own branch of the path tree, apart from card and
		/// account.
		/// </summary>
		public static string updateca = "/evvoto/caManage/terminalCaUpdate!send";
		public static string updatecos = "/evvoto/caManage/programUpdate!send";
		/// <summary>
		/// A pair like the _ht entries, but the second path is marked by an htk prefix instead of a
		/// suffix, and its own path begins with scard.
		/// </summary>
		public static string transcheck = "/evvoto/account/tcardShadinessTransCheck!send";
		public static string htkTranscheck = "/evvoto/account/scardShadinessTransCheck!send";

		/// <summary>
		/// Three weikan paths with no _ht variants. Ring and RingConfirm follow the same
		/// plain-then-confirm pairing as recharge.
		/// </summary>
		public static string weikanCardUpload = "/evvoto/card/weikanCardUpload!send";
		public static string weikanCardRing = "/evvoto/card/weikanCardRing!send";
		public static string weikanCardRingConfirm = "/evvoto/card/weikanCardRingConfirm!send";

		/// <summary>
		/// A plain card path with no _ht or confirm partner.
		/// </summary>
		public static string tcardLineProtection = "/evvoto/card/tcardLineProtection!send";

        /// <summary>
        /// Ends in .action instead of an exclamation-mark suffix and sits under mina, which sets it
        /// apart from every other path before the region.
        /// </summary>
        public static string autounlock = "/evvoto/mina/unlock.action";
		#region 重构2.0接口Url
		/// <summary>
		/// 登录地址
		/// </summary>
		public static string toLogin = "/evvoto/index/tologin!init";
		/// <summary>
		/// 登录初始化接口
		/// </summary>
		public static string loginInit = "/evvoto/account/sendPublicKeyCa%21loginInit";
		/// <summary>
		/// 登录后初始化接口
		/// </summary>
		public static string accountUsername = "/evvoto/account/loginIndex!index";
		/// <summary>
		/// 获取账户卡号
		/// </summary>
		public static string accountNo = "/evvoto/card/accountNoForWeb!send?x=1";
		/// <summary>
		/// 获取未完结的交易记录
		/// </summary>
		public static string unfinishedRecord = "/evvoto/account/unfinishedRecord!recordQuery";
		/// <summary>
		/// 账户余额及明细查询初始化接口
		/// </summary>
		public static string accountQueryInit = "/evvoto/account/accountBalanceQueryAction!accountQueryInit";
		/// <summary>
		/// 获取个人账户卡交易明细
		/// </summary>
		public static string accountRecords = "/evvoto/account/account/accountDetailQueryAction!send?startRecordNo=";
		/// <summary>
		/// 积分明细入口
		/// </summary>
		public static string pointDetail = "/evvoto/point/queryPointDetailAction!input";
		/// <summary>
		/// 获取个人账户卡交易积分明细
		/// </summary>
		public static string pointRecords = "/evvoto/point/point/queryPointDetailAction!send?startRecordNo=";
		/// <summary>
		/// 查询绑定积分账户的卡余额
		/// </summary>
		public static string pointBalance = "/evvoto/point/queryPointBalanceAction!send";
		/// <summary>
		/// 查询绑定积分账户的卡数量
		/// </summary>
		public static string pointCardCount = "/evvoto/point/queryBindCardCountAction!send";
		/// <summary>
		/// 绑定卡
		/// </summary>
		public static string bindCard = "/evvoto/point/bindPointAccountAndCardAction!send";
		/// <summary>
		/// 查询绑定的卡
		/// </summary>
		public static string queryBindCard = "/evvoto/point/queryBindCardAction!send";
		/// <summary>
		/// 解绑积分账号和卡
		/// </summary>
		public static string unBindCard = "/evvoto/point/unbindPointAccountAndCardAction!send";
		/// <summary>
		/// 账户卡信息查询
		/// </summary>
		public static string accountInfoQuery = "/evvoto/account/accountInfoQuery2Action!query";
		/// <summary>
		/// 个人账户增次卡充值
		/// </summary>
		public static string accountRechargeCrc32 = "/evvoto/account/accountRechargeCrc32Action!recharge";
		/// <summary>
		/// 个人账户增次卡充值
		/// </summary>
		public static string accountRecharge = "/evvoto/account/account/accountRechargeAction!recharge";
		/// <summary>
		/// 个人账户预付卡充值
		/// </summary>
		public static string ecardRechargeCrc32 = "/evvoto/account/prepaidCardRechargeCrc32Action!rechargeCard";
		/// <summary>
		/// 个人账户预付卡充值
		/// </summary>
		public static string ecardRecharge = "/evvoto/account/account/prepaidCardRechargeAction!rechargeCard";
		/// <summary>
		/// 预付卡期限续期
		/// </summary>
		public static string ecardRenewal = "/evvoto/account/account/ecardRenewalAction!renewal";
		/// <summary>
		/// 账户详细信息更新初始化
		/// </summary>
		public static string accountInfoInit = "/evvoto/account/accountInfoUpdateAction!updateInit";
		/// <summary>
		/// 校验用户
		/// </summary>
		public static string mobileCheck = "/evvoto/index/mobileCheckAction!mobileCheck";
		/// <summary>
		/// 账户资料修订
		/// </summary>
		public static string accountUpdate = "/evvoto/account/account/accountUpdateAction!accountUpdate";
		/// <summary>
		/// 网上支付地址
		/// </summary>
		public static string wscpay = "https://pay.example/EVVOTO_GATEWAY/payment/charge.action";
		/// <summary>
		/// 进入卡片交易密码修改页面
		/// </summary>
		public static string modifyTransPw = "/evvoto/modifyPw/modifyPw/modifyTransPwAction!modifyQueryPw";
		/// <summary>
		/// 进入卡片查询密码修改页面
		/// </summary>
		public static string modifyQueryPw = "/evvoto/modifyPw/modifyPw/modifyQueryPwAction!modifyQueryPw";
		/// <summary>
		/// 登录密码修改
		/// </summary>
		public static string loginPassWordReset = "/evvoto/modifyPw/loginPassWordResetAction!send";
		/// <summary>
		/// 卡充值初始化接口
		/// </summary>
		public static string cardRechargeInit = "/evvoto/card/cardAction!cardRecharge";
		/// <summary>
		/// 跳转积分兑换页面初始化
		/// </summary>
		public static string redeemPointInit = "/evvoto/point/redeemPointActionInit!accountQueryInit";
		/// <summary>
		/// 积分兑换
		/// </summary>
		public static string redeemPoint = "/evvoto/point/redeemPointAction!send";
		/// <summary>
		/// 交易密码修改
		/// </summary>
		public static string accountPasswordReset = "/evvoto/modifyPw/accountPasswordResetAction!send";
		/// <summary>
		/// 进入账户交易密码修改页面
		/// </summary>
		public static string resetAccountPwdInit = "/evvoto/card/cardAction!resetAccountPwd";
		/// <summary>
		/// 获取注册地区
		/// </summary>
		public static string getJson = "/evvoto/js_new/cxselect/cityData.min.json";
		/// <summary>
		/// 进入账户新增页面
		/// </summary>
		public static string toRegister = "/evvoto/index/loginAction!toRegister";
		/// <summary>
		/// 账户注册
		/// </summary>
		public static string accountRegister = "/evvoto/index/index/loginAction!accountRegister";
		/// <summary>
		/// 获取绑定账户姓名
		/// </summary>
		public static string selectName = "/evvoto/account/accountSelectName!selectName?terminalNo=";
		/// <summary>
		/// 特殊情况退钱crc32
		/// </summary>
		public static string accountMoveOutAllCrc32 = "/evvoto/account/accountMoveOutAllCrc32Action!moveoutAll?";
		/// <summary>
		/// 特殊情况退钱
		/// </summary>
		public static string accountMoveOutAll = "/evvoto/account/accountMoveOutAll!moveoutAll?";
		/// <summary>
		/// 获取未开发票的卡交易明细列表
		/// </summary>
		public static string invoiceDetailRecords = "/evvoto/invoice/invoiceDetailQueryAction!send?startRecordNo=";
		/// <summary>
		/// 获取历史的卡交易明细列表
		/// </summary>
		public static string invoiceDetailHistoryRecords = "/evvoto/invoice/invoice/invoiceDetailHistoryQueryAction!send?startRecordNo=";
		/// <summary>
		/// 开票初始化
		/// </summary>
		public static string prepaidInvoiceInit = "/evvoto/invoice/invoice/invoice/invoiceAction!prepaidInvoiceInit";
		/// <summary>
		/// 开票
		/// </summary>
		public static string invoiceExecute = "/evvoto/invoice/invoice/invoice/invoice/invoiceExecuteAction!execute";
		/// <summary>
		/// 查看发票
		/// </summary>
		public static string invoiceDownload = "https://invoice.example/evvoto/invoice/invoiceDownloadAction";
		#endregion 重构2.0接口Url
	}
}
