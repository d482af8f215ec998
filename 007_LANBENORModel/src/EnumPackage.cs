/*
 * Defines the integer enumerations that the model namespace uses as codes: sort fields and orders,
 * bull/bear and duokong signal kinds, pay, feed and favourite result codes, configuration keys and
 * similar selectors. Only enum declarations appear, with no methods or shared state, so these
 * types meet only where callers cast between them. Each enum keeps the default int underlying
 * type. Several give more than one name to the same value, and several start above zero or skip
 * numbers, so a default-initialised field can hold 0 even when no member is named 0.
 */
using LANBENOR.Model;
using LANBENOR.Utility.Extensions;
namespace LANBENOR.Model
{
    /// <summary>
    /// Values run from 0 (E_ASF_ADVISE) to 11 (E_ASF_STOCK_NAME) in declaration order. Inserting a
    /// member anywhere but the end renumbers every later one, so a number already stored or
    /// exchanged would then name a different field.
    /// </summary>
    public enum E_ANALYSIS_SORT_FIELD
    {
        E_ASF_ADVISE = 0,
        E_ASF_CUR_SIG,
        E_ASF_DAY_SIG,
        E_ASF_WEEK_SIG,
        E_ASF_MONTH_SIG,
        E_ASF_NOW_PRICE,
        E_ASF_CHG,
        E_ASF_CHG_VALUE,
        E_ASF_CUR_SIG2,
        E_ASF_CODE,
        E_ASF_STOCK_CODE,
        E_ASF_STOCK_NAME,
    }

    /// <summary>
    /// Also numbered 0 to 11, but it is a separate type from E_ANALYSIS_SORT_FIELD and the same
    /// number carries a different name. For example, 4 is E_ASF_MONTH_SIG there and E_ASFE_f5DayChg
    /// here, so a cast between the two does not map a field to its counterpart.
    /// </summary>
    public enum E_ANALYSIS_SORT_FIELD_EX
    {
        E_ASFE_sName = 0,
        E_ASFE_sCode,
        E_ASFE_fNow,
        E_ASFE_fChg,
        E_ASFE_f5DayChg,
        E_ASFE_f10DayChg,
        E_ASFE_f20DayChg,
        E_ASFE_lVol,
        E_ASFE_fAmount,
        E_ASFE_stShortTag,
        E_ASFE_stLongTag,
        E_ASFE_sSpell
    }

    /// <summary>
    /// Implicit numbering from E_APN_UNKNOWN = 0 gives E_APN_WIFI 1 through E_APN_777 10. An unset
    /// field reads as E_APN_UNKNOWN.
    /// </summary>
    public enum E_APN_TYPE
    {
        E_APN_UNKNOWN = 0,
        E_APN_WIFI,
        E_APN_CMWAP,
        E_APN_CMNET,
        E_APN_UNWAP,
        E_APN_UNNET,
        E_APN_CTWAP,
        E_APN_CTNET,
        E_APN_3GWAP,
        E_APN_3GNET,
        E_APN_777
    }

    /// <summary>
    /// ATT_NULL is 0, so a default-initialised value is ATT_NULL. The ratings follow as 1 (ATT_BUY)
    /// to 6 (ATT_UNRATE).
    /// </summary>
    public enum E_ATTITUDE_TYPE
	{
		ATT_NULL = 0,
		ATT_BUY,
		ATT_HOLDINGS,
		ATT_NEUTRUAL,
		ATT_REDUCTION,
		ATT_SELL,
		ATT_UNRATE
    }

	/// <summary>
	/// Starts at 1, so default(E_BLOCK_CALC_TYPE) is 0, which names no member and fails every
	/// comparison against a member. E_BLOCK_CALC_RISE is implicitly 2.
	/// </summary>
	public enum E_BLOCK_CALC_TYPE
	{
		E_BLOCK_CALC_LIMIT = 1,
		E_BLOCK_CALC_RISE,
		// new members used by 009 (板块/题材热度/个股 calculation kinds): values colliding with none
		BLOCK = 3,
		HLTZ = 4,
		Stock = 5,
    }

    /// <summary>
    /// E_BOOL_TYPE_MUST is 0, so an unset value reads as MUST rather than SHOULD.
    /// </summary>
    public enum E_BOOL_TYPE
    {
        E_BOOL_TYPE_MUST = 0,
        E_BOOL_TYPE_SHOULD,
    }

	public enum E_BULLBEAR_BS
    {
        E_BULLBEAR_BS_BUY = 1,
        E_BULLBEAR_BS_SELL,
    }

    /// <summary>
    /// Values are explicit, 1 to 3. 0 is not a member.
    /// </summary>
    public enum E_BULLBEAR_COMB_REASON
    {
        E_BULLBEAR_COMB_REASON_RED_ACT_ASC_GT_ZERO = 1,
        E_BULLBEAR_COMB_REASON_RED_MID_KONGPAN = 2,
        E_BULLBEAR_COMB_REASON_RED_HIGH_KONGPAN = 3,
    }

	public enum E_BULLBEAR_ORDER_TYPE
    {
        E_BULLBEAR_ORDER_DESC = 1,
        E_BULLBEAR_ORDER_ASC,
    }

	public enum E_BULLBEAR_RIGHT_TYPE
    {
        E_BULLBEAR_RIGHT_EX = 1,
        E_BULLBEAR_RIGHT_REST,
        E_BULLBEAR_RIGHT_NONE,
    }

    public enum E_BULLBEAR_SEC_TYPE
    {
        E_BULLBEAR_SEC_STOCK = 1,
        E_BULLBEAR_SEC_PLATE,
        E_BULLBEAR_SEC_INDEX,
    }

    /// <summary>
    /// Members without an explicit value count on from the one before. So E_BULLBEAR_TR_IND_RG is
    /// 1, E_BULLBEAR_TR_IND_COMB3 is 5 and E_BULLBEAR_TR_IND_NET_VOL_AMT_10DAYS is 14. Only five
    /// members carry an EnumRemark text; the rest have none attached.
    /// </summary>
    public enum E_BULLBEAR_TR_IND
    {
        E_BULLBEAR_TR_IND_DEFAULT = 0,
        [EnumRemark("蓝转红")]
        E_BULLBEAR_TR_IND_RG,
        [EnumRemark("主力上穿散户")]
        E_BULLBEAR_TR_IND_ORG,
        [EnumRemark("主力开始控盘")]
        E_BULLBEAR_TR_IND_PULL_UP,
        E_BULLBEAR_TR_IND_COMB2,
        E_BULLBEAR_TR_IND_COMB3,
        [EnumRemark("主力中度控盘")]
        E_BULLBEAR_TR_IND_PULL_UP_MID,
        [EnumRemark("主力高度控盘")]
        E_BULLBEAR_TR_IND_PULL_UP_HIGH,
        E_BULLBEAR_TR_IND_PULL_UP_MID_PRO,
        E_BULLBEAR_TR_IND_PULL_UP_HIGH_PRO,
        E_BULLBEAR_TR_IND_COMB2_PRO,
        E_BULLBEAR_TR_IND_MAIN_AMT_ATTACK,
        E_BULLBEAR_TR_IND_NET_VOL_AMT_1DAYS,
        E_BULLBEAR_TR_IND_NET_VOL_AMT_3DAYS,
        E_BULLBEAR_TR_IND_NET_VOL_AMT_10DAYS,
        /// <summary>
        /// 微笑之旅 equals E_BULLBEAR_TR_IND_COMB3 (5), so both names denote one value. A switch cannot
        /// list both as case labels, and converting 5 to a name may give either of them.
        /// </summary>
        微笑之旅 = E_BULLBEAR_TR_IND_COMB3,
        /// <summary>
        /// Shares 0 with E_BULLBEAR_TR_IND_DEFAULT, so an unset field compares equal to both names.
        /// </summary>
        E_BULLBEAR_TR_IND_DAY = E_BULLBEAR_TR_IND_DEFAULT, // 020 spelling: the default (day) signal
    }

    public enum E_BULLBEAR_TR_SORT_FIELD
    {
        E_BULLBEAR_TR_SORT_FIELD_UNKNOW = 0,
        E_BULLBEAR_TR_SORT_FIELD_CHANGE,
        E_BULLBEAR_TR_SORT_FIELD_REASON,
        E_BULLBEAR_TR_SORT_FIELD_LARGE_NET_VOL,
        E_BULLBEAR_TR_SORT_FIELD_LARGE_NET_AMT,
        E_BULLBEAR_TR_SORT_FIELD_SEC_CODE,
        E_BULLBEAR_TR_SORT_FIELD_SEC_PINYIN,
    }

    public enum E_BULLBEAR_TR_SORT_TYPE
    {
        E_BULLBEAR_TR_SORT_TYPE_DEFAULT = 0,
        E_BULLBEAR_TR_SORT_TYPE_ASCEND,
        E_BULLBEAR_TR_SORT_TYPE_DESCEND,
    }

    /// <summary>
    /// Implicit numbering runs from 1 (E_BULL_BEAR_SEC_TAG_IND_RG) to 13
    /// (E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_MINUS). Each explicit value then opens a new run: 20 to
    /// 24, 30 to 31, 40 to 41 and 52 to 53. Numbers in the gaps, such as 14 or 25, name no member,
    /// so Enum.IsDefined is false for them.
    /// </summary>
    public enum E_BULL_BEAR_SEC_TAG
    {
        E_BULL_BEAR_SEC_TAG_IND_RG = 1,
        E_BULL_BEAR_SEC_TAG_IND_ORG,
        E_BULL_BEAR_SEC_TAG_IND_PULL_UP,
        E_BULL_BEAR_SEC_TAG_BULL,
        E_BULL_BEAR_SEC_TAG_BEAR,
        E_BULL_BEAR_SEC_TAG_CONTINUE_BULL,
        E_BULL_BEAR_SEC_TAG_CONTINUE_BEAR,
        E_BULL_BEAR_SEC_TAG_IND_COMB2,
        E_BULL_BEAR_SEC_TAG_IND_COMB3,
        E_BULL_BEAR_SEC_TAG_IND_PULL_UP_MID,
        E_BULL_BEAR_SEC_TAG_IND_PULL_UP_HIGH,
        E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_PLUS,
        E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_MINUS,
        E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_RED = 20,
        E_BULL_BEAR_SEC_TAG_IND_WEEK_CONTINUE_RED,
        E_BULL_BEAR_SEC_TAG_IND_MONTH_CONTINUE_RED,
        E_BULL_BEAR_SEC_TAG_IND_AMT_MAIN_GT_RETAIL,
        E_BULL_BEAR_SEC_TAG_IND_SEC_ACT_ASC_GT_ZERO,
        E_BULL_BEAR_SEC_TAG_IND_DAY_RED2BLUE = 30,
        E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_BLUE,
        E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_PLUS = 40,
        E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_MINUS,
        E_DUO_KONG_SEC_COMB3_BUY = 52,
        E_DUO_KONG_SEC_COMB3_SELL,
    }

    /// <summary>
    /// Numbered 1 to 3. 0 is not a member, so an unset field matches none of them.
    /// </summary>
    public enum E_BULL_BEAR_TAG_FROM
    {
        E_BULL_BEAR_TAG_FROM_ALL = 1,
        E_BULL_BEAR_TAG_FROM_PRIMARY,
        E_BULL_BEAR_TAG_FROM_PRO,
    }

    /// <summary>
    /// E_BBS_NONE is -1, not 0. An unset field therefore reads as E_CONTINUE_BULL, and the
    /// no-signal state has to be assigned explicitly.
    /// </summary>
    public enum E_BULL_BEAR_SIG
    {
        E_BBS_NONE = -1,
        E_CONTINUE_BULL = 0x0,
        E_BEAR_TO_BULL = 0x1,
        E_BULL_TO_BEAR = 0x2,
        E_CONTINUE_BEAR = 0x3,
    }

	/// <summary>
	/// Numbered 1 (E_BCT_DOMAIN_PUSH) to 10 (E_BCT_PC_AUTH_PUSH). 0 is not a member.
	/// </summary>
	public enum E_BUSINESS_CLASS_TYPE
    {
        E_BCT_DOMAIN_PUSH = 1,
        E_BCT_QUANT_PUSH,
        E_BCT_INVEST_CIRCLE,
        E_BCT_PORTFOLIO_PUSH,
        E_BCT_NOTE_PUSH,
        E_BCT_REALM_NAME_PUSH,
        E_BCT_INVEST_RUNLAMP_PUSH,
        E_BCT_TRIAL_RESET_PUSH,
        E_BCT_NEW_TRIAL_PUSH,
        E_BCT_PC_AUTH_PUSH,
    }

    public enum E_BUSINESS_PUSH_TYPE
    {
        E_BPT_MULTICAST = 1,
        E_BPT_BROADCAST,
    }

    public enum E_CAIDAN_NO
    {
        E_CAIDAN_NO_MAREN = 0,
        E_CAIDAN_NO_CHRISTMAS,
        E_CAIDAN_NO_HAPPYNEWYEAR
    }

    /// <summary>
    /// The recent-period members take 1 to 4 and the day-count members take 5 to 8. DayCalc is
    /// another name for TODAY (5), so a comparison against either accepts the same value.
    /// </summary>
    public enum E_CALC_PERIOD
    {
        E_RECENT_MONTH = 1,
        E_RECENT_THREE_MONTH,
        E_RECENT_HALF_YEAR,
        E_RECENT_YEAR,
        // 涨停分析的统计周期（当日/5日/10日/30日）: new members, values after the existing ones
        TODAY = 5,
        DAY5 = 6,
        DAY10 = 7,
        DAY30 = 8,
        DayCalc = TODAY
    }

    /// <summary>
    /// E_CDT_MIN to E_CDT_YEAR run from 1 to 5, and FiveMinutes is 6. DAY, Day, TYPE_FIVE_DAY and
    /// TYPE_CURRENT_DAY all equal E_CDT_DAY (2), so at runtime these five names cannot be told
    /// apart. DAY and Day are separate identifiers only because C# is case-sensitive.
    /// </summary>
    public enum E_CAPITAL_DDZ_TYPE
    {
        E_CDT_MIN = 1,
        E_CDT_DAY,
        E_CDT_WEEK,
        E_CDT_MONTH,
        E_CDT_YEAR,
        DAY = E_CDT_DAY,
        /// <summary>
        /// INT_DATE is 0, so an unset field of this type reads as INT_DATE. It sits before
        /// E_CDT_MIN in value but not in declaration order.
        /// </summary>
        INT_DATE = 0,
        OneMinutes = E_CDT_MIN,
        Day = E_CDT_DAY,
        Week = E_CDT_WEEK,
        Month = E_CDT_MONTH,
        Year = E_CDT_YEAR,
        FiveMinutes = 6,
        // 021 (stock page) spellings.
        TYPE_FIVE_DAY = E_CDT_DAY,
        TYPE_CURRENT_DAY = E_CDT_DAY,
    }

    /// <summary>
    /// Each value equals the number in its name (E_CDDT_10_DAY is 10), so casting to int yields
    /// that number directly. Values in between, such as 2, are not members.
    /// </summary>
    public enum E_CAPITAL_DETAIL_DATA_TYPE
    {
        E_CDDT_1_DAY = 1,
        E_CDDT_3_DAY = 3,
        E_CDDT_5_DAY = 5,
        E_CDDT_10_DAY = 10,
    }

    /// <summary>
    /// Values are explicit and out of order (6, 32, 33, 31). Listing them by value, as
    /// Enum.GetValues does, gives E_CDST_STOCK, E_CDST_REGION, E_CDST_BUSS, E_CDST_CONC rather than
    /// declaration order.
    /// </summary>
    public enum E_CAPITAL_DETAIL_SET_TYPE
    {
        E_CDST_STOCK = 6,
        E_CDST_BUSS = 32,
        E_CDST_CONC = 33,
        E_CDST_REGION = 31,
    }

    /// <summary>
    /// Shares the E_CDST_ prefix with E_CAPITAL_DETAIL_SET_TYPE, but its values 1 and 2 belong to a
    /// separate type. Members must be qualified by their enum name.
    /// </summary>
    public enum E_CAPITAL_DETAIL_SORT_TYPE
    {
        E_CDST_INCEREASE = 1,
        E_CDST_DECRREASE,
    }

    public enum E_CHANNEL_TYPE
    {
        E_CT_PUBLIC = 0,  // 公共
        E_CT_CQTV = 1  // 重庆卫视,
    }

	public enum E_CMD_RESULT
	{
		E_CMD_RESULT_SUCC = 0,
		E_CMD_RESULT_ERROR = 1,
		E_CMD_RESULT_NOEXE = 2,
		E_CMD_RESULT_RECIVE = 3,
	}

	/// <summary>
	/// Its only member is 8, so default(E_CMD_TYPE), which is 0, names no member.
	/// </summary>
	public enum E_CMD_TYPE
	{
		E_CMD_DO_NOTHING = 8,
       
    }

    /// <summary>
    /// UP, DOWN, UP_BREAK_BOARD and DOWN_BREAK_BOARD alias the four E_RSP_ values 0 to 3, so each
    /// pair is one value under two names.
    /// </summary>
    public enum E_CODE_STATUS
    {
        E_RSP_LIMIT_UP = 0,
        E_RSP_LIMIT_DOWN,
        E_RSP_LIMIT_OPEN_UP,
        E_RSP_LIMIT_OPEN_DOWN,
        UP = E_RSP_LIMIT_UP,
        DOWN = E_RSP_LIMIT_DOWN,
        UP_BREAK_BOARD = E_RSP_LIMIT_OPEN_UP,
        DOWN_BREAK_BOARD = E_RSP_LIMIT_OPEN_DOWN,
    }

    public enum E_COLOR_OP_TYPE
    {
        E_COT_GT_0 = 0,
        E_COT_GT_50,
        E_COT_GT_PRE,
    }

    /// <summary>
    /// The E_CT_ prefix also appears in E_CHANNEL_TYPE and E_CONSUMER_TYPE. E_CT_PRICE_COLUMN is 1
    /// here while E_CT_PAID is 1 there, so the enum type, not the prefix, tells them apart.
    /// </summary>
    public enum E_COLUMN_TYPE
    {
        E_CT_PRICE_COLUMN = 1,
        E_CT_SEC_NAME,
    }

    /// <summary>
    /// Numbered 1 (CT_DATE) to 6 (CT_INDUSTRY). 0 is not a member.
    /// </summary>
    public enum E_CONDITION_TYPE
    {
        /// <summary>
        /// 查询-------日期
        /// </summary>
        CT_DATE = 1,
        /// <summary>
        /// 查询-------处理状态
        /// </summary>
        CT_PROCESS,
        /// <summary>
        /// 查询-------资金
        /// </summary>
        CT_FUND,
        /// <summary>
        /// 查询-------资金占比
        /// </summary>
        CT_FUND_RATE,
        /// <summary>
        /// 查询-------折价率
        /// </summary>
        CT_HAIRCUTS_RATE,
        /// <summary>
        /// 查询-------客户行业
        /// </summary>
        CT_INDUSTRY
    }

    public enum E_CONFIG_PUSH_TYPE
    {
        E_CONFIG_PUSH_UMENG = 1,
        E_CONFIG_PUSH_HUAWEI,
        E_CONFIG_PUSH_XIAOMI
    }

    /// <summary>
    /// Only the first two members are numbered explicitly (0 and 1); every later one counts on from
    /// its predecessor. So E_CONFIG_HK_INDEX is 2 and the last, E_CONFIG_FILTER_SEARCH, is 23.
    /// Inserting or removing a member before the end shifts all values after it.
    /// </summary>
    public enum E_CONFIG_TYPE
    {

        /// <summary>
        /// 自选指数
        /// </summary>
        E_CONFIG_OPTIONAL_INDEX = 0,

        /// <summary>
        /// 沪深指数
        /// </summary>
        E_CONFIG_HS_INDEX = 1,

        /// <summary>
        /// 港股指数
        /// </summary>
        E_CONFIG_HK_INDEX,

        /// <summary>
        /// 沪港通指数
        /// </summary>
        E_CONFIG_HGT_INDEX,

        /// <summary>
        /// 美股指数
        /// </summary>
        E_CONFIG_US_INDEX,

        /// <summary>
        /// 评论开关
        /// </summary>
        E_CONFIG_COMMNET_SWITCH,

        /// <summary>
        /// 启动页广告
        /// </summary>
        E_CONFIG_SPLASH_SCREEN,

        /// <summary>
        /// 推送开关
        /// </summary>
        E_CONFIG_PUSH_SWITCH,

        /// <summary>
        /// 新闻活动入口url
        /// </summary>
        E_CONFIG_NEW_ACTIVITY,

        /// <summary>
        /// 新股申购入口
        /// </summary>
        E_CONFIG_NEW_STOCK,

        /// <summary>
        /// 充值开关
        /// </summary>
        E_CONFIG_CHARGE_SWITCH,

        E_CONFIG_INTELI_INVEST,


        E_CONFIG_SERVICE_SWITCH,

        E_CONFIG_OPEN_ACCOUNT,

        E_CONFIG_PRIVI_BANNER_CONF,

        /// <summary>
        /// Members without the E_CONFIG_ prefix still take their place in the count, so
        /// E_PC_CLIENT_CONFIG_FILE is 15 and E_ANNOUCEMWNT_TYPE_LIST is 21.
        /// </summary>
        E_PC_CLIENT_CONFIG_FILE,

        E_CONFIG_OPEN_BLESSING_PACK,


        E_CONFIG_ACCU_POINT_DESC,

        /// <summary>
        /// 登陆器里等我开关
        /// </summary>
        E_CONFIG_EVRAZO_PAY_SWITCH,

        /// <summary>
        /// 买视频的说明条款
        /// </summary>
        E_CONFIG_PAY_USER_AGREEMENT,


        /// <summary>
        /// 插件
        /// </summary>
        E_CONFIG_PLUGIN,

        E_ANNOUCEMWNT_TYPE_LIST,

        E_CONFIG_BIND_PHONE_SWITCH,

        /// <summary>
        /// 筛选器错误搜索开关
        /// </summary>
        E_CONFIG_FILTER_SEARCH
    }

    //每个功能服务都要涉及到的资料
    public enum E_CONSUMER_TYPE
    {
        E_CT_NONE = 0,//未付费
        E_CT_PAID = 1,//已支付
        E_CT_FOLLOW = 2, //表示客户已经获取该内容权限
        /// <summary>
        /// 3 to 7 are unnamed between E_CT_FOLLOW and this value. An unset field reads as
        /// E_CT_NONE.
        /// </summary>
        E_CT_NOT_FOLLOW = 8,//未关注   
    }

    //发送自定义数据组推送的数据类型
    public enum E_CUSTOM_DATA_TYPE
    {
        E_CDT_OPADVISE = 0x01,
        E_CDT_REASON = 0x02,
        E_CDT_SIG_CAOPAN = 0x03,
        E_CDT_BEST_ANALYST = 4,
        // Other version's names
        E_CUSTOM_DATA_TYPE_OPERATE_ADVISE = E_CDT_OPADVISE,
        E_CUSTOM_DATA_TYPE_SELECT_REASON = E_CDT_REASON,
        E_CUSTOM_DATA_TYPE_SIGNAL_CAOPAN = E_CDT_SIG_CAOPAN,
        E_CUSTOM_DATA_TYPE_BULL_BEAR_NAME = 5,
    }

    public enum E_CYCLE_TYPE
    {
        CT_HOUR = 1,
        CT_DAY = 2,
    }

    /// <summary>
    /// Show is 0, and both 涨停板 and 涨停 alias it, so an unset field is Show. Hidden, at 1, is the
    /// only other value.
    /// </summary>
    public enum E_DAILYLIMIT_TYPE
    {
        Show = 0,
        Hidden,
        涨停板 = Show,
        涨停 = Show, // 021 spelling
    }

    public enum E_DAILY_NEWS_TYPE
    {
        E_DAILY_DEFAULT = 0,
        E_DAILY_PORTFOLIO = 1,
    }

    /// <summary>
    /// E_DATA_PIPE_FUNC_UNKNOW is -1, so the implicit members after it count from 0.
    /// E_DATA_PIPE_FUNC_DO_SUBSCRIBLE is 0 and therefore also the default, then HEARTBEAT is 1,
    /// SEND_PIPE_DATA 2 and SEND_PIPE_DATA_ERROR 3. The explicit 4 to 6 follow without overlap, so
    /// HeartBeatRequest (5) and E_DATA_PIPE_FUNC_HEARTBEAT (1) are distinct values.
    /// </summary>
    public enum E_DATA_PIPE_FUNC_TYPE
    {
        E_DATA_PIPE_FUNC_UNKNOW = -1,
        E_DATA_PIPE_FUNC_DO_SUBSCRIBLE,
        E_DATA_PIPE_FUNC_HEARTBEAT,
        E_DATA_PIPE_FUNC_SEND_PIPE_DATA,
        E_DATA_PIPE_FUNC_SEND_PIPE_DATA_ERROR,
        // Remote-assistance relay packet types (new members, after the existing values).
        DataRequest = 4,
        HeartBeatRequest = 5,
        HeartBeatResponse = 6,
    }

    /// <summary>
    /// E_DATA_PIPE_SUB_ADD is implicitly 0 and E_DATA_PIPE_SUB_DEL is 1, so a field left unassigned
    /// means add.
    /// </summary>
    public enum E_DATA_PIPE_SUB_TYPE
    {
        E_DATA_PIPE_SUB_ADD, 
        E_DATA_PIPE_SUB_DEL,
    }

    /// <summary>
    /// Numbered 1 to 8 in declaration order. 0 names no member.
    /// </summary>
    public enum E_DATA_TYPE
    {
        // 十大股东数据
        E_DATA_TYPE_MANAGER = 1,
        // 大宗交易数据
        E_DATA_TYPE_BIGTRADE,
        // 限售解禁数据
        E_DATA_TYPE_SHARELIST,
        // 业绩预告
        E_DATA_TYPE_PROFITFORE,
        // 配股信息
        E_DATA_TYPE_ALLOTPUBL,
        //高管增持减持
        E_DATA_TYPE_MNGHOLDCHNG,
        //定增信息
        E_DATA_TYPE_ADDI,
        //非定增公告
        E_DATA_TYPE_ADDINOPUB,
    }

    /// <summary>
    /// UNKNOWN is -1, not 0, so a default-initialised value holds 0, which is no member, rather
    /// than E_DATA_TYPE_DEF_UNKNOWN.
    /// </summary>
    public enum E_DATA_TYPE_DEF
    {
        E_DATA_TYPE_DEF_UNKNOWN = -1,
        E_DATA_TYPE_DEF_DOUBLE = 1,
        E_DATA_TYPE_DEF_INT = 2,
        E_DATA_TYPE_DEF_STRING = 3,
    }

    /// <summary>
    /// DR_WAIT and DS_WAIT below are both 0, so a fresh result or status reads as waiting. This
    /// enum has one more value, DR_UNKOWN = 4, than the status enum, which stops at 3.
    /// </summary>
    public enum E_DEDUPING_RESULT
    {
        DR_WAIT = 0x0,

        DR_YES = 0x1,

        DR_NONE = 0x2,

        DR_ERROR = 0x3,
        
        DR_UNKOWN = 0x4
    }

    public enum E_DEDUPING_STATUS
    {
        DS_WAIT = 0x0,

        DS_DOING = 0x1,

        DS_DONE = 0x2,

        DS_ERROR = 0x3

    }

    /// <summary>
    /// Numbered 1 to 3 like E_CONFIG_PUSH_TYPE, but the third members differ (E_DTT_WYYX and
    /// E_CONFIG_PUSH_XIAOMI). A cast between the two maps 3 to an unrelated name.
    /// </summary>
    public enum E_DEVICE_TOKEN_TYPE
    {
        E_DTT_UMENG = 1,
        E_DTT_HUAWEI = 2,
        E_DTT_WYYX = 3, //网易云信
    }

    public enum E_DK_STATUS
    {
        E_DK_K = 0,
        E_DK_D
    }

    public enum E_DOMAIN_PUSH_UPT_MODE
    {
        // 部分更新
        E_DOMAIN_PUSH_UPT_MODE_PARTIAL = 1,
        // 覆盖更新
        E_DOMAIN_PUSH_UPT_MODE_OVERWRITE = 2,
    }

    /// <summary>
    /// The sign carries the state: 1 is a member, -1 is expired and 0 is none. A test of value &gt;
    /// 0 therefore matches only E_DT_MEMBER.
    /// </summary>
    public enum E_DT_MEMBER_TYPE
    {
        E_DT_NO_MEMBER = 0,
        E_DT_MEMBER = 1,//是会员
        E_DT_MEMBER_EXPIRED = -1//会员已过期
    }

    /// <summary>
    /// Every value is explicit, 0 through 6, so E_DT_PAY_CHANNEL_APP is also the default.
    /// </summary>
    public enum E_DT_PAY_CHANNEL
    {
        E_DT_PAY_CHANNEL_APP = 0, //app充值
        E_DT_PAY_CHANNEL_WX_GPDT = 1,  //微信公号支付
        E_DT_PAY_CHANNEL_WX_CZZC = 2,  //微信充值中心
        E_DT_PAY_CHANNEL_WX_GPDT_PLUS = 3,  // 公众号高级服务支付
        E_DT_PAY_CHANNEL_WX_GHFY  = 4        // 微信开户福音
        , E_DT_PAY_CHANNEL_HW_SMALL_PROGRAM = 5 //华为小程序
        ,E_DT_PAY_CHANNEL_ZQT_QINNIU = 6 //通过证渠通的七牛二维码支付
    }

    /// <summary>
    /// Success is 0, and the other codes are explicit values that skip numbers (no member is -5),
    /// with E_DT_PAY_SVR_ERR set apart at -99. Because the set isn't contiguous, match codes by
    /// exact value.
    /// </summary>
    public enum E_DT_PAY_ERROR_CODE
    {
        E_DT_PAY_SUCC = 0,
        E_DT_PAY_NOT_LOGIN = -1,
        E_DT_PAY_TICKET_EXPIRED = -2,
        E_DT_PAY_INNER_ORDER_TIMEOUT = -3,
        E_DT_PAY_INNER_ORDER_INVALID = -4,
        E_DT_PAY_SIGN_CHECK_ERROR = -6,
        E_DT_PAY_APP_ID_NOMATCH = -7,
        E_DT_PAY_ORDER_FINISHED = -8,
        E_DT_PAY_INVALID_APPID = -9,
        E_DT_PAY_CHECK_SIG_ERROR = -10,
        E_DT_PAY_INVALID_ASYNC_NOTIFY = -11,
        E_DT_PAY_WX_RETURN_ERR = -12,
        E_DT_PAY_WX_RESULT_ERR = -13,
        E_DT_PAY_ORDER_PAYING = -14,
        E_DT_PAY_NO_TRADE_ID = 15,
        E_DT_PAY_INVALID_SUBJECT_TYPE = -16,
        E_DT_PAY_NOT_BIND_PHONE = -17,
        E_DT_PAY_INVALID_USER_SIGN =  -18, //通信约定错误
        E_DT_PAY_INVALID_PAY_TYPE =  -19 ,//支付方式错误,目前仅支持微信和阿里二种
        E_DT_PAY_INVALID_THIRD_PAY_SOURCE  = -20,  //第三方支付渠道错误
        E_DT_PAY_GET_52VIDEO_ERR = -21,//通知52视频取权限失败
        E_DT_PAY_SVR_ERR = -99
    }

    /// <summary>
    /// Inner order states run from 0 to 6, so a new value reads as E_DT_PAY_INNER_ORDER_CREATE.
    /// </summary>
    public enum E_DT_PAY_INNER_STATUS
    {
        E_DT_PAY_INNER_ORDER_CREATE = 0,
        E_DT_PAY_INNER_BUYER_PAYING = 1,
        E_DT_PAY_INNER_TRADE_CLOSED = 2,
        E_DT_PAY_INNER_TRADE_SUCCESS = 3,
        E_DT_PAY_INNER_TRADE_FINISHED = 4,
        E_DT_PAY_INNER_PAY_FAIL = 5,
        E_DT_PAY_INNER_PART_PAY = 6
    }

    /// <summary>
    /// Numbered 0 to 4. An unset field reads as E_DT_PAY_WATING_PAY.
    /// </summary>
    public enum E_DT_PAY_STATUS
    {
        E_DT_PAY_WATING_PAY = 0,
        E_DT_PAY_SUCCESS = 1,
        E_DT_PAY_FAIL = 2,
        E_DT_PAY_PAYING = 3,
        E_DT_PAY_PART_PAY = 4 //部份支付，现金+得米
    }

    public enum E_DT_PAY_TIME_UNIT
    {
        E_DT_PAY_TIME_MONTH = 0,
        E_DT_PAY_TIME_DAY = 1,
        E_DT_PAY_TIME_TIMES = 2
    }

    public enum E_DT_PAY_TYPE
    {
        E_DT_PAY_WX = 0,
        E_DT_PAY_ALI = 1
    }

    public enum E_DT_SUBJECT_PAY_CHANNEL
    {
        E_SUBJECT_PAY_DT = 0
    }

    /// <summary>
    /// Levels rise with the number, from 0 to 5. E_DT_SUBJECT_RISK_HIGH takes 5 after MID_HIGH = 4,
    /// so ordered comparisons such as level &gt;= E_DT_SUBJECT_RISK_MID work on the raw values.
    /// </summary>
    public enum E_DT_SUBJECT_RISK_LEVEL
    {
        E_DT_SUBJECT_RISK_NO = 0,
        E_DT_SUBJECT_RISK_LOW = 1,
        E_DT_SUBJECT_RISK_MID_LOW = 2,
        E_DT_SUBJECT_RISK_MID = 3,
        E_DT_SUBJECT_RISK_MID_HIGH = 4,
        E_DT_SUBJECT_RISK_HIGH,
    }

    public enum E_DT_SUBJECT_TYPE
    {
        E_DT_SUBJECT_MEMBER = 0,
    }

    /// <summary>
    /// This and the E_DUOKONG_ order, right, security, sort-field and sort-type enums below carry
    /// the same values as their E_BULLBEAR_ counterparts above (BUY 1 and SELL 2, DESC 1 and ASC 2,
    /// and so on). They are distinct types, so converting needs a cast through int, which keeps the
    /// meaning because the numbers line up.
    /// </summary>
    public enum E_DUOKONG_BS
    {
        E_DB_POINT_BUY = 0x1,
        E_DB_POINT_SELL
    }

    public enum E_DUOKONG_ORDER_TYPE
    {
        E_DUOKONG_ORDER_DESC = 1,
        E_DUOKONG_ORDER_ASC,
    }

    public enum E_DUOKONG_RIGHT_TYPE
    {
        E_DUOKONG_RIGHT_EX = 1,
        E_DUOKONG_RIGHT_REST,
        E_DUOKONG_RIGHT_NONE,
    }

    public enum E_DUOKONG_SEC_TYPE
    {
        E_DUOKONG_SEC_STOCK = 1,
        E_DUOKONG_SEC_PLATE,
        E_DUOKONG_SEC_INDEX,
    }

    /// <summary>
    /// Numbered 1 to 4. 0 is not a member.
    /// </summary>
    public enum E_DUOKONG_SIG_TYPE
    {
        E_DST_DUOKONG = 0x1,
        E_DST_STRENGTH,
        E_DST_COMB2,
        E_DST_COMB3,
    }

    public enum E_DUOKONG_TR_SORT_FIELD
    {
        E_DUOKONG_TR_SORT_FIELD_UNKNOW = 0,
        E_DUOKONG_TR_SORT_FIELD_CHANGE,
        E_DUOKONG_TR_SORT_FIELD_REASON,
        E_DUOKONG_TR_SORT_FIELD_LARGE_NET_VOL,
        E_DUOKONG_TR_SORT_FIELD_LARGE_NET_AMT,
        E_DUOKONG_TR_SORT_FIELD_SEC_CODE,
        E_DUOKONG_TR_SORT_FIELD_SEC_PINYIN,
    }

    public enum E_DUOKONG_TR_SORT_TYPE
    {
        E_DUOKONG_TR_SORT_TYPE_DEFAULT = 0,
        E_DUOKONG_TR_SORT_TYPE_ASCEND,
        E_DUOKONG_TR_SORT_TYPE_DESCEND,
    }

    public enum E_ENV_TYPE
    {
        E_ENV_FORMAL = 0,
        E_ENV_LOCAL,
    }

    public enum E_EVENT_CONFIG_TYPE
    {
        E_EVENT_CONFIG_UNKNOWN = 0,
        E_EVENT_CONFIG_GET,
        E_EVENT_CONFIG_SET
    }

    public enum E_FAQ_CARD_TYPE
    {
        E_FAQ_CARD_TYPE_DEFAULT = 0,
        E_FAQ_CARD_TYPE_WITH_LINE = 1,
        E_FAQ_CARD_TYPE_BLANK = 2,
    }

    public enum E_FAVOR_ACTION
    {
        E_FA_ADD = 0,
        E_FA_DEL
    }

    /// <summary>
    /// 0 is success, -1 is error and 1 is the no-update case. A test of ret &lt; 0 therefore picks
    /// out only E_FR_ERROR.
    /// </summary>
    public enum E_FAVOR_RET
    {
        E_FR_SUCC = 0,
        E_FR_ERROR = -1,
        E_FR_NO_NEED_UPDATE = 1,
    }

    /// <summary>
    /// 0 is success, -1 to -10 are contiguous failure codes and -99 stands apart.
    /// </summary>
    public enum E_FEED_ERR_CODE
    {
        E_FEED_SUCC = 0,
        E_FEED_NOT_LOGIN = -1,
        E_FEED_CODE_EMPTY = -2,
        E_FEED_USER_NOT_EXIST = -3,
        E_FEED_NO_PRIVI = -4,
        E_FEED_FEED_NOT_EXIST = -5, //指定的feed不存在
        E_FEED_COMMENT_NOT_EXIST = -6,//评论不存在
        E_FEED_GET_LOCK_ERR = -7,//锁错误
        E_FEED_POFEED_TOO_OFTEN = -8,
        E_FEED_NOT_BIND_PHONE = -9, //手机未绑定
        E_FEED_HAS_ILLEGAL_WORD = -10, //敏感词
        E_FEED_SVR_ERR = -99
    }

    public enum E_FEED_EXTEND_TYPE
    {
        E_EXTEND_ALL,
        E_EXTEND_LIKE,
        E_EXTEND_ACCESS,
    }

    public enum E_FEED_GROUP_TYPE
    {
        E_FGT_ALL = 0,//全部
        E_FGT_SELF = 1,//好友动态
        E_FGT_SEC = 2,//股票分组
    }

    public enum E_FEED_INVEST_ATTI_TYPE
    {
        E_FIAT_NEUTRAL = 0,
        E_FIAT_GOOD = 1,
        E_FIAT_BAD = 2,
    }

    public enum E_FEED_INVEST_LIST_TYPE
    {
        E_FILT_HOT = 0,
        E_FILT_NEWEST = 1,
    }

    public enum E_FEED_LIST_TYPE
    {
        E_FLT_INSERT = 0,//插入
        E_FLT_REMOVE = 1,//删除
    }

    public enum E_FEED_SOURCE_TYPE
    {
        E_FEED_SOURCE_USER = 0,//用户创建
        E_FEED_SOURCE_GRAB = 1,//投资圈
    }

    public enum E_FEED_TYPE
    {
        E_FT_ALL = 0,//所有
        E_FT_STOCK_REVIEW = 1,//个股点评
        E_FT_INVEST_STOCK = 2,//投资策略：个股
        E_FT_INVEST_MARKET = 3,//投资策略：大盘
        E_FT_INVEST_MARKET_AND_STOCK = 4//投资策略：全部
    }

    public enum E_FEED_USER_RELATION_SET_TYPE
    {
        E_FURST_FOLLOW = 0,//关注
        E_FURST_CANCEL_FOLLOW = 1,//取消关注
    }

    public enum E_FEED_USER_RELATION_TYPE
    {
        E_FURT_FOLLOWER = 0,//关注
        E_FURT_FANS = 1,//粉丝
    }

    public enum E_FEED_USER_TYPE
    {
        E_FEED_USER_NORMAL = 0,
        E_FEED_USER_INVEST = 1,
        E_FEED_USER_INVEST_V = 2,
    }

    public enum E_FILTER_TYPE
    {
        E_FILTER_HK_STOCK = 1,
    }

    public enum E_FIN_TYPE
    {
        E_FIN_INCOME = 1,
        E_FIN_PROFIT = 2,
        E_FIN_ROE = 3,
        E_FIN_BEPS = 4,
        E_FIN_TOTAL_ASS = 5,
        E_FIN_ASS_DEBT = 6,
        E_FIN_OPER_CASH = 7,
        E_FIN_PE = 8,
        E_FIN_PB = 9,
    }

    /// <summary>
    /// Numbered 1 to 4 like E_FR_UNIT below. The two are separate types and need a cast to convert.
    /// </summary>
    public enum E_FIN_UNIT
    {
        E_FU_YUAN = 1,
        E_FU_WAN_YUAN,
        E_FU_BAIWAN_YUAN,
        E_FU_YI_YUAN
    }

    public enum E_FLOATINGWIN_DISPLAYWAY
    {
        FIXED,
        SMART,
    }

    public enum E_FREQUENT_CONTROY_TYPE
    {
        E_FCT_TYPE_CONTROL = 1,
        E_FCT_MSGID_CONTROL,
    }

    public enum E_FR_UNIT
    {
        E_FRU_YUAN = 1,
        E_FRU_WANYUAN,
        E_FRU_MILION,
        E_FRU_YIYUAN
    }

    /// <summary>
    /// Explicit values 0 to 3 rise from E_FFT_SMALL to E_FFT_SUPER. An unset field reads as
    /// E_FFT_SMALL.
    /// </summary>
    public enum E_FUND_FLOW_TYPE
    {
        E_FFT_SMALL = 0,
        E_FFT_MIDDLE = 1,
        E_FFT_BIG = 2,
        E_FFT_SUPER = 3,
    }

    public enum E_FUND_TYPE
    {
        E_OTHERS = 0,
        E_LOF = 1,
        E_ETF = 2,
        E_CCO = 3,
        E_CC = 4,
    }

    public enum E_GENDER_TYPE
    {
        E_GENDER_UNKOWN = 0,
        E_GENDER_MALE = 1,
        E_GENDER_FEMAIL = 2,
    }

    /// <summary>
    /// Although E_GSIT_SEC_CODE is written as a shift, 0x1 &lt;&lt; 1 is just 2, so the members are
    /// the consecutive values 0 to 6. Because 3 equals 1 | 2, they cannot be combined as bit flags
    /// and are matched by equality.
    /// </summary>
    public enum E_GET_SEC_INFO_TYPE
    {
        E_GSIT_ALL = 0x0,
        E_GSIT_CHN_SEC_NAME = 0x01,
        E_GSIT_SEC_CODE = 0x1 << 1,
        E_GSIT_ORIGIN = 0x03,
        E_GSIT_DT_SEC_CODE = 0x04,
        E_GSIT_RELA_DEGREE = 0x05,
        E_GSIT_TOP_RELA = 0x06

    }

    public enum E_GL_INDEX_TYPE
    {
        E_GL_INDEX_DEFAULT = 0,
        E_GL_INDEX_MAIN = 1,
        E_GL_INDEX_ELSE = 2
    }

    public enum E_GRAB_CHANNEL_TYPE
    {
        E_GCT_ITG = 1,
        E_GCT_THS,
    }

    public enum E_GT_CONTENT_TYPE
    {
        E_GT_CONTENT_TYPE_MIN = 0,
        E_GT_CONTENT_TYPE_HISTORY = 1, //历史提问
        E_GT_CONTENT_TYPE_HOT_NEWS = 2, //今日热点
        E_GT_CONTENT_TYPE_TIPS = 3, //新手信息
    }

    public enum E_GT_NODE_TYPE
    {
        E_GT_NODE_TYPE_MIN = 0,
        E_GT_NODE_TYPE_RICHFAQ = 1,
    }

    public enum E_H5_PAY_OPEN_TYPE
    {
        E_H5_PAY_UNKOWN = 0,
        E_H5_PAY_OPEN_BY_URL = 1,
        E_H5_PAY_OPEN_BY_HTML = 2,
    }

    /// <summary>
    /// The members use a lowercase e prefix and take 1 and 2. 0 is not a member.
    /// </summary>
    public enum E_HISTORY_TODAY_RSPTYPE
    {
        e_HT_RSPTYPE_LIST = 1,
        e_HT_RSPTYPE_DETAIL = 2,
       
    }

    public enum E_IA_INTERFACE_REUSING_TYPE
    {
        E_IA_IRT_MAIN_CAP = 1,
        E_IA_IRT_INS_JUDGE = 2,
        E_IA_IRT_SHAREHOLDER = 3,
        E_IA_IRT_PRESS_SUPPORT = 4,
        E_IA_IRT_NOTICE = 5,
        E_IA_IRT_RES_REPORT = 6,
        E_IA_IRT_NEWS = 7,
        E_IA_IRT_PLATE = 8,
    }

    public enum E_IA_OPER_INFO_TYPE
    {
        E_IOIT_RICH_NULL = 0,
        E_IOIT_RICH_TEXT = 1,
    }

    /// <summary>
    /// E_ALL_REQ is 0, so an unset request type asks for all.
    /// </summary>
    public enum E_INDEX_STOCKS_REQ_TYPE
    {
        E_ALL_REQ = 0,
        E_UP_RATE_REQ = 1,
        E_DOWN_RATE_REQ = 2,
        E_TURNOVER_RATE_REQ = 3,
    }

    /// <summary>
    /// E_IT_ERROR is -1 and the kinds start at 1. 0, the default value, names no member.
    /// </summary>
    public enum E_INFO_TYPE
    {
        E_IT_ERROR = -1,
        E_IT_TEACH = 1,  // 教学
        E_IT_ZC = 2,   // 择策
        E_IT_JP = 3,   // 经盘
        E_IT_VIDEO = 4,  // 视频
        E_IT_YL = 5,   // 韵律
        E_IT_KC = 6,   // 控次
        E_IT_DY = 7    // 多控
    }
}
