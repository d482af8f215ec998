using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
  /// 排序指标
  /// </summary>
    public enum E_THREESTEP_SORT_FIELD
    {
        /// <summary>
        /// 未知的指标
        /// </summary>
        E_THREESTEP_SORT_FIELD_UNKNOW = 0,
        /// <summary>
        /// 价格
        /// </summary>
        E_THREESTEP_SORT_FIELD_NOW_PRICE = 1,
        /// <summary>
        /// 涨跌幅
        /// </summary>
        E_THREESTEP_SORT_FIELD_CHANGE = 2,
        /// <summary>
        /// 累计收益
        /// </summary>
        E_THREESTEP_SORT_FIELD_ACCUMULATE_PROFIT = 3,
        /// <summary>
        /// 持有天数
        /// </summary>
        E_THREESTEP_SORT_FIELD_HOLD_DAYS = 4,
        /// <summary>
        /// 近一年交易次数排序
        /// </summary>
        E_THREESTEP_SORT_FIELD_YEAR_TRADE_TIMES = 5,
        /// <summary>
        /// 近一年策略收益排序
        /// </summary>
        E_THREESTEP_SORT_FIELD_YEAR_ACCUMULATE_PROFIT = 6,
        /// <summary>
        /// 近一年胜率排序
        /// </summary>
        E_THREESTEP_SORT_FIELD_YEAR_SUCC_RATIO = 7,
    }

    /// <summary>
    /// 排序类型
    /// </summary>
    public enum E_THREESTEP_SORT_TYPE
    {
        /// <summary>
        /// 自定义 “简单排序”
        /// </summary>
        E_THREESTEP_SORT_TYPE_DEFAULT = 0,
        /// <summary>
        /// 升序
        /// </summary>
        E_THREESTEP_SORT_TYPE_ASCEND = 1,
        /// <summary>
        /// 降序
        /// </summary>
        E_THREESTEP_SORT_TYPE_DESCEND = 2,
    }

    /// <summary>
    /// 直通车首页年的类别
    /// </summary>
    public enum E_TIME_TYPE
    {
        /// <summary>
		/// 自定义
		/// </summary>
	    E_TIME_DEFALT = 0,
        /// <summary>
        /// 三个月
        /// </summary>
        E_TIME_THREE_MON_TYPE = 1,
        /// <summary>
        /// 六个月
        /// </summary>
        E_TIME_SIX_MON_TYPE = 2,
        /// <summary>
        /// 九个月
        /// </summary>
        E_TIME_NINE_MON_TYPE = 3,
        /// <summary>
        /// 十二个月
        /// </summary>
        E_TIME_TWELVE_MON_TYPE = 4,
        /// <summary>
        /// 一年
        /// </summary>
        E_TIME_ONE_YEAR_MON_TYPE = 5,
        /// <summary>
        /// 二年
        /// </summary>
        E_TIME_TWO_YEAR_TYPE = 6,
        /// <summary>
        /// 三年
        /// </summary>
        E_TIME_THREE_YEAR_TYPE = 7,
    }

    /// <summary>
  /// 置顶类型
  /// </summary>
    public enum E_TOP_TYPE
    {
        /// <summary>
  /// 置顶
  /// </summary>
	    E_TT_TOP = 1,
        /// <summary>
  /// 取消置顶
  /// </summary>
	    E_TT_CANCEL_TOP = 2,
    }

    /// <summary>
  /// 买卖方向
  /// </summary>
    public enum E_TRADING_DEAL_TYPE
    {
        /// <summary>
  /// 买
  /// </summary>
	    E_TDT_OPEN = 0,
        /// <summary>
  /// 卖
  /// </summary>
	    E_TDT_CLOSE = 1,
        /// <summary>
        /// Trading window moved to today by the IsSimulatedTradingTime test setting (TradingTimeDesc).
        /// </summary>
        SIMULATION = 2,
    }

    /// <summary>
      /// 交易时间类型
      /// </summary>
    public enum E_TRADING_TIME_TYPE
    {
        /// <summary>
  /// 交易时间段
  /// </summary>
	    E_TTT_TRADING = 0,
        /// <summary>
  /// 集合竞价
  /// </summary>
	    E_TTT_CALLAUCTION = 1,
    }

    /// <summary>
  /// 交易状态类型 买、卖
  /// </summary>
    public enum E_TRAN_STAT_TYPE
    {
        /// <summary>
        /// 全部买入
        /// </summary>
        E_FST_BUY,
        /// <summary>
        /// 全部卖出
        /// </summary>
        E_FST_SELL
    }

    /// <summary>
  /// 趋势刷新包类型
  /// </summary>
    public enum E_TREND_REQ_TYPE
    {
        /// <summary>
        /// 普通包, 渐次加载 即 1w根K线 一根K线一根K线拼成的全量包
        /// </summary>
        E_TRT_NORMAL,

        /// <summary>
        /// 增量包
        /// </summary>
        E_TRT_INCRE,

        /// <summary>
        /// 集合竞价数据
        /// </summary>
        E_TRT_CALLAUCTION,

        /// <summary>
        /// 白天交易数据
        /// </summary>
        E_TRT_TRADING,
        // Other spellings (same values).
        INT_DATE = E_TRT_NORMAL,
        TREND_ALL = E_TRT_NORMAL,
        E_TYPE_DAY_REQ = E_TRT_NORMAL,
        E_TYPE_MIN_REQ = E_TRT_INCRE,
        TREND_AUCTION = E_TRT_CALLAUCTION
    };

    /// <summary>
    /// Members after the explicit -1 count up from it, so E_TR_IND_COMB2 is 0, E_TR_IND_COMB3 is 1
    /// and E_TR_IND_HIGH_PULL_UP is 6; inserting a member shifts every later value.
    /// </summary>
    public enum E_TR_IND_COMB
    {
        /// <summary>
        /// 默认
        /// </summary>
        E_TR_IND_DEFAULT = -1,
        /// <summary>
        /// 2个指标的组合
        /// </summary>
        E_TR_IND_COMB2,
        /// <summary>
        /// 3个指标的组合
        /// </summary>
        E_TR_IND_COMB3,
        /// <summary>
        /// RG组合的买卖点
        /// </summary>
        E_TR_IND_RG,
        /// <summary>
        /// ORG组合的买卖点
        /// </summary>
        E_TR_IND_ORG,
        /// <summary>
        /// 拉升
        /// </summary>
        E_TR_IND_PULL_UP,
        /// <summary>
        /// 持续上涨
        /// </summary>
        E_TR_IND_MID_PULL_UP,
        /// <summary>
        /// 突破1年高点
        /// </summary>
        E_TR_IND_HIGH_PULL_UP
    }

    /// <summary>
  /// 宇宙的选股信号
  /// </summary>
    public enum E_UNIVERSE_SIGNAL_TYPE
    {
        /// <summary>
        /// 买入
        /// </summary>
        E_UNIVERSE_SIGNAL_BUY = 1,
        /// <summary>
        /// 卖出
        /// </summary>
        E_UNIVERSE_SIGNAL_SELL = 2,
        /// <summary>
        /// 当天上涨信号
        /// </summary>
        E_UNIVERSE_SIGNAL_ASCEND = 3,
        /// <summary>
        /// 当天下跌信号
        /// </summary>
        E_UNIVERSE_SIGNAL_DESCEND = 4,
    }

    /// <summary>
  /// 指定排序字段
  /// </summary>
    public enum E_UNIVERSE_SORT_FIELD
    {
        /// <summary>
        /// 未知的指标
        /// </summary>
        E_UNIVERSE_SORT_FIELD_UNKNOW = 0,
        /// <summary>
        /// 价格
        /// </summary>
        E_UNIVERSE_SORT_FIELD_NOW_PRICE		= 1,
        /// <summary>
        /// 涨跌幅
        /// </summary>
        E_UNIVERSE_SORT_FIELD_CHANGE	    = 2,
        /// <summary>
        /// 累计收益
        /// </summary> 
        E_UNIVERSE_SORT_FIELD_ACCUMULATE_PROFIT = 3,
        /// <summary>
        /// 持有天数
        /// </summary>
        E_UNIVERSE_SORT_FIELD_HOLD_DAYS			= 4,
    }

    /// <summary>
  /// 排序类型
  /// </summary>
    public enum E_UNIVERSE_SORT_TYPE
    {
        /// <summary>
        /// 自定义 “简单排序”
        /// </summary>
        E_UNIVERSE_SORT_TYPE_DEFAULT = 0,
        /// <summary>
        /// 升序
        /// </summary>
        E_UNIVERSE_SORT_TYPE_ASCEND = 1,
        /// <summary>
        /// 降序
        /// </summary>
        E_UNIVERSE_SORT_TYPE_DESCEND = 2,
    }

    /// <summary>
  /// 异动的代码范围
  /// </summary>
    public enum E_UNUSUAL_CODE_RANGE
    {
        // 上证个股，
        E_UNUSUAL_CODE_RANGE_SHGG = 1,
        // 深证个股
        E_UNUSUAL_CODE_RANGE_SZGG = 2,
        // 创业板
        E_UNUSUAL_CODE_RANGE_CYB = 3,
        // 中小企业
        E_UNUSUAL_CODE_RANGE_ZXB = 4,
        // 上证50
        E_UNUSUAL_CODE_RANGE_SH50 = 5,
        // 沪深300
        E_UNUSUAL_CODE_RANGE_HS300 = 6,
        // 中证500
        E_UNUSUAL_CODE_RANGE_ZZ500 = 7,
        // 中证1000
        E_UNUSUAL_CODE_RANGE_ZZ1000 = 8,
        // 两融
        E_UNUSUAL_CODE_RANGE_RZRQ = 9,
        // 港通-沪市
        E_UNUSUAL_CODE_RANGE_HGT = 10,
        // 港通-深市
        E_UNUSUAL_CODE_RANGE_SGT = 11,
        // 科创板
        E_UNUSUAL_CODE_RANGE_KCB = 12,
        // 创业板50
        E_UNUSUAL_CODE_RANGE_CYB50 = 13,
        // 自选股 (015 bubble chart range)
        OwnStocks = 14,
        // ST 股 (015 bubble chart filter)
        STGSTStocks = 15
    }

    /// <summary>
  /// 异动的筛选时间段
  /// </summary>
    public enum E_UNUSUAL_SPEED_TYPE
    {
        // 当天
        E_UNUSUAL_SPEED_APP = 0,
        // 1分钟
        E_UNUSUAL_SPEED_MIN1 = 1,
        // 3分钟
        E_UNUSUAL_SPEED_MIN3 = 2,
        // 5分钟
        E_UNUSUAL_SPEED_MIN5 = 3,
        // 10分钟
        E_UNUSUAL_SPEED_MIN10 = 4,
        ONE_MIN = E_UNUSUAL_SPEED_MIN1,
        THREE_MIN = E_UNUSUAL_SPEED_MIN3,
        FIVE_MIN = E_UNUSUAL_SPEED_MIN5,
        TEN_MIN = E_UNUSUAL_SPEED_MIN10,
        // 15分钟
        E_UNUSUAL_SPEED_MIN15 = 5,
        FIFTEEN_MIN = E_UNUSUAL_SPEED_MIN15,
        // 最大
        E_UNUSUAL_SPEED_MAX = 6
    }

    /// <summary>
    /// 更新类型
    /// </summary>
    public enum E_UPD_TYPE
    {
        // 追加
        E_UPD_TYPE_APPEND = 0,
        // 更新
        E_UPD_TYPE_UPDATE = 1,
    }

    /// <summary>
  /// 上传数据类型
  /// </summary>
    public enum E_UPLOAD_DATA_TYPE
    {
        // 未知
        E_UDT_UNKOWN = 0,
        // 大V讲视频
        E_UDT_DAMO_VIDEO,
        // 大V讲图片数据
        E_UDT_DAMO_PIC,
    }

    /// <summary>
  /// 变量的类型
  /// </summary>
    public enum E_VAR_TYPE
    {
        /// <summary>
  /// 字符串类型
  /// </summary>
        E_VAR_TYPE_STRING,
        /// <summary>
  /// 整数型
  /// </summary>
	    E_VAR_TYPE_INTEGER,
        /// <summary>
  /// 浮点型
  /// </summary>
	    E_VAR_TYPE_FLOAT,
    }

    /// <summary>
  /// 已注册用户验证类型
  /// </summary>
    public enum E_VERIFY_TYPE
    {
        /// <summary>
  /// 已注册用户名验证
  /// </summary>
        E_VERIFYT_USERNAME = 1,
        /// <summary>
  /// 已注册用户选择验证方式
  /// </summary>
	    E_VERIFY_WAY = 2 ,
        /// <summary>
  /// 已注册用户验证手机验证码
  /// </summary>
	    E_VERIFY_PHONE_CODE = 3,
        /// <summary>
  /// 已注册用户验证密码
  /// </summary>
	    E_VERIFY_PASSWORD = 4,
        /// <summary>
  /// 免密 绑定微信时验证手机验证码和手机号
  /// </summary>
	    E_VERIFY_PHONE_CODE_AND_PHONE = 5 
    }

    /// <summary>
  /// 已注册用户验证方式
  /// </summary>
    public enum E_VERIYFY_WAY
    {
        /// <summary>
  /// 短信验证
  /// </summary>
        E_SMS_VERITY = 1,
        /// <summary>
  /// 邮箱验证
  /// </summary>
	    E_EMAIL_VERITY = 2,
    }

    /// <summary>
  /// 视频的来源
  /// </summary>
    public enum E_VIDEO_CHANNEL
    {
        /// <summary>
        /// Zero marks an unknown source; the unnumbered members that follow take 1 to 4 in
        /// declaration order, so new channels belong at the end.
        /// </summary>
        VC_UNKOWN = 0,
        // 直通车自建
        VC_YXT,
        // 多空
        VC_52JRJY,
        // 金融界
        VC_ZJ,
        // 和讯	
        VC_XF,
    }

    /// <summary>
  /// 视频状态
  /// </summary>
    public enum E_VIDEO_STATUS
    {
        VS_PLAYING = 0,
        VS_WAIT = 1,
        VS_END = 2,
        VS_LOCK = 3,
        VS_OFFLINE = 4,
    }

    /// <summary>
  /// 视频的类别
  /// </summary>
    public enum E_VIDEO_TYPE
    {
        /// <summary>
        /// Zero marks an unknown type; VT_ZB through VT_JP_GROUP take 1 to 4 by position, so
        /// reordering changes their stored values.
        /// </summary>
        VT_UNKOWN = 0,
        // 自家的直播
        VT_ZB,
        // 自家的录播
        VT_LB,
        // 竞品的视频
        VT_JP,
        // 视频分组
        VT_JP_GROUP,
    }

    /// <summary>
  /// 钱多多筛选已选情况
  /// </summary>
    public enum E_WIZARDSETTING
    {
        ALLCHOOSE = 0,
        ALLNOTCHOOSE = 1,
        CHOOSEONE = 2,
    }

    /// <summary>
  /// 微信支付类型
  /// </summary>
    public enum E_WX_PAY_TYPE
    {
        // 移动应用支付
        E_WX_PAY_APP,
        // 扫码支付
        E_WX_PAY_WEB,
        // H5支付
        E_WX_PAY_H5
    }

    /// <summary>
  /// 云端的返回码
  /// </summary>
    public enum E_YUN_RET_CODE
    {
        // 成功
        E_YUN_RET_SUCC = 0,
        // 移动端检查二维码是否新鲜
        E_YUN_RET_MATCH_NEW,
        // 移动端检查二维码是否新鲜 异常
        E_YUN_RET_MATCH_CHECK_ERROR,
        // 扫码匹配 GUID为空
        E_YUN_RET_MATCH_GUID_EMPTY,
        // 扫码匹配 请求和二维码GUID不相同
        E_YUN_RET_MATCH_GUID_NOT_EQUAL,
        // PC端请求，VersionTooLow
        E_YUN_RET_MUST_UPDATE,
        // PC端请求 未登录
        E_YUN_RET_NOT_LOGIN,
        // ClientType非法
        E_YUN_RET_NOT_DT_APP,
        // 请求pc端， PC端没有HTTP头设置sessionid
        E_YUN_RET_NO_SESSIONID, 
        // 取消本次连接
        E_YUN_RET_CANCEL_CONNECT,   
        // web端退出成功
        E_YUN_RET_CTRL_WEB_QUIT_SUCC,
        // web端退出失败
        E_YUN_RET_CTRL_WEB_QUIT_ERROR,
        // client端退出成功
        E_YUN_RET_CTRL_CLIENT_QUIT_SUCC, 
        // client端退出失败
        E_YUN_RET_CTRL_CLIENT_QUIT_ERROR,
        // 移动端检查二维码已扫过
        E_YUN_RET_MATCH_QRCODE_VISIT,
        // 控制链接超时
        E_YUN_RET_TIMEOUT_CTRL,
        // web端超时
        E_YUN_RET_SESSION_TIMEOUT,
        // web端sessin无效
        E_YUN_RET_SESSION_INVALID,
        // client端点击取消
        E_YUN_RET_CLIENT_CANCEL_LOGIN,
        // 云端服务器错误
        E_YUN_RET_SVR_ERR = 100,
    }

    /// <summary>
    /// BLOCK方法
    /// </summary>
    public enum EnumBlockMethod
    {
        /// <summary>
        /// Default takes 0 and the BLOCK functions follow by position, so the order here fixes each
        /// numeric value.
        /// </summary>
        Default,
        BLOCKSTD,
        BLOCKAVG,
        BLOCKLEAD,
        BLOCKMAX,
        BLOCKMIN,
        BLOCKSUM,
        INBLOCK
    }

    /// <summary>
    /// Default is 0 so an unset operation never matches one of the four arithmetic operators.
    /// </summary>
    public enum EnumExpOperation
    {
        Default = 0,

        Add = 1,

        Subtract = 2,

        Multiply = 3,

        Divide = 4,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        ADD = Add,
        Devide = Divide,
        Division = Divide,
    }

    /// <summary>
    /// Kept only for existing references; the Obsolete attribute makes every use raise a compiler
    /// warning.
    /// </summary>
    [Obsolete("此枚举已弃用，建议使用 BuiltinExpression")]
    public enum EnumExpType
    {
        Default = 0,

        Index = 1,

        Draw = 2,

        Select = 3,

        Const = 4,

        MidExp = 5,

        StringLiteral = 6,

        Brush = 7,

        Return = 8,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        DRAW = Draw,
        FDraw = Draw,
        String = StringLiteral,
        Constant = Const,
        Binary = 100,
        Bool = 101,
        CalcValue = 102,
        Color = 103,
        ConstantValue = 104,
        DrawBmp = 105,
        DrawPct = 106,
        EXPFUNC = 107,
        FINANCE = 108,
        Float = 109,
        Function = 110,
        KLineKeyword = 111,
        MultiOut = 112,
        Normal = 114,
        Number = 115,
        OPTIONAL = 116,
        RGbar = 117,
        SegLine = 118,
        UserExp = 119,
        Variate = 120,
    }

    /// <summary>
    /// Members are unnumbered, so each value is its position from Default at 0; appending keeps
    /// existing values, inserting shifts all later ones.
    /// </summary>
    public enum EnumExtraDataKeyword
    {
        Default,
        CODE,
        CODETYPE,
        HQSYL,
        INVOL,
        OUTVOL,
        MARKETTYPE,
        MONEY,
        NEW,
        NEWVOL,
        PRE,
        ZQMC,
        DATETIME,
        OPENVOL,
        HQSYL2,
        VOLAMOUNT1,
        AG,
        MONEYFS,
        VALIDBEGIN,
        VALIDEND,
        MINDIFF,
        TQFLAG,
        HIGH,
        OPEN,
        LOW,
        CLOSE,
        VOL,
        H,
        O,
        L,
        C,
        V,
        BUY_MONEY1,
        BUY_MONEY2,
        BUY_MONEY3,
        BUY_MONEY4,
        BUY_MONEY5,
        BUY_MONEY6,
        BUY_MONEY7,
        BUY_MONEY8,
        BUY_MONEY9,
        BUY_MONEY10,
        SELL_MONEY1,
        SELL_MONEY2,
        SELL_MONEY3,
        SELL_MONEY4,
        SELL_MONEY5,
        SELL_MONEY6,
        SELL_MONEY7,
        SELL_MONEY8,
        SELL_MONEY9,
        SELL_MONEY10,
        BUYCOUNT1,
        BUYCOUNT2,
        BUYCOUNT3,
        BUYCOUNT4,
        BUYCOUNT5,
        BUYCOUNT6,
        BUYCOUNT7,
        BUYCOUNT8,
        BUYCOUNT9,
        BUYCOUNT10,
        SELLCOUNT1,
        SELLCOUNT2,
        SELLCOUNT3,
        SELLCOUNT4,
        SELLCOUNT5,
        SELLCOUNT6,
        SELLCOUNT7,
        SELLCOUNT8,
        SELLCOUNT9,
        SELLCOUNT10,
        BUYPRICE,
        BUYPRICE1,
        BUYPRICE2,
        BUYPRICE3,
        BUYPRICE4,
        BUYPRICE5,
        BUYPRICE6,
        BUYPRICE7,
        BUYPRICE8,
        BUYPRICE9,
        BUYPRICE10,
        SELLPRICE,
        SELLPRICE1,
        SELLPRICE2,
        SELLPRICE3,
        SELLPRICE4,
        SELLPRICE5,
        SELLPRICE6,
        SELLPRICE7,
        SELLPRICE8,
        SELLPRICE9,
        SELLPRICE10,
        VOLCLASS,
        VOLAMOUNT,
        ZDMRCS,
        ZDMCCS,
        BDMRCS,
        BDMCCS,
        ZDMRJE,
        BDMRJE,
        ZDMCJE,
        BDMCJE,
        BIGBUYCOUNT1,
        BIGBUYCOUNT2,
        BIGBUYCOUNT3,
        BIGBUYCOUNT4,
        BIGSELLCOUNT1,
        BIGSELLCOUNT2,
        BIGSELLCOUNT3,
        BIGSELLCOUNT4,
        WAITBUYCOUNT1,
        WAITBUYCOUNT2,
        WAITBUYCOUNT3,
        WAITBUYCOUNT4,
        WAITSELLCOUNT1,
        WAITSELLCOUNT2,
        WAITSELLCOUNT3,
        WAITSELLCOUNT4,
        BIGBUYMONEY1,
        BIGBUYMONEY2,
        BIGBUYMONEY3,
        BIGBUYMONEY4,
        WAITBUYMONEY1,
        WAITBUYMONEY2,
        WAITBUYMONEY3,
        WAITBUYMONEY4,
        BIGSELLMONEY1,
        BIGSELLMONEY2,
        BIGSELLMONEY3,
        BIGSELLMONEY4,
        WAITSELLMONEY1,
        WAITSELLMONEY2,
        WAITSELLMONEY3,
        WAITSELLMONEY4,
        BIGSELLTICK1,
        BIGSELLTICK2,
        BIGSELLTICK3,
        BIGSELLTICK4,
        WAITSELLTICK1,
        WAITSELLTICK2,
        WAITSELLTICK3,
        WAITSELLTICK4,
        BIGBUYTICK1,
        BIGBUYTICK2,
        BIGBUYTICK3,
        BIGBUYTICK4,
        WAITBUYTICK1,
        WAITBUYTICK2,
        WAITBUYTICK3,
        WAITBUYTICK4,
        INDEXO,
        INDEXC,
        INDEXH,
        INDEXL,
        INDEXM,
        INDEXV,
        BUYCOUNT,
        SELLCOUNT,
        FALLCOUNT,
        FALLLIMT,
        FALLTREND,
        RISECOUNT,
        RISELIMIT,
        RISETREND,
        DPLTSZ,
        CAPITAL,
        SHGZG,
        TV_D_PUBLIC_SHARES,
        BARPOS,
        DATE,
        CURRENTDATE,
        DAY,
        FROMOPEN,
        FROMNIGHT,
        HOUR,
        MINUTE,
        MONTH,
        PERIOD,
        TIME,
        WEEKDAY,
        YEAR,
        TRADETIME,
        FIVEDAYVOL,
        BLOCKCOUNT,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        None = Default,
        Day = DAY,
        Hour = HOUR,
        Minute = MINUTE,
        Month = MONTH,
        Year = YEAR,
        Period = PERIOD,
        Week = WEEKDAY,
        ALLDDZDESC = 186,
        FINBZL = 187,
        FINBZRN = 188,
        FINCJML = 189,
        FINCKNH = 190,
        FINCLY = 191,
        FINCXCB = 192,
        FINCZXTZ = 193,
        FINCZY = 194,
        FINCZZTZ = 195,
        FINDFL = 196,
        FINDHCJ = 197,
        FINDQL = 198,
        FINDT = 199,
        FINDXTZ = 200,
        FINDYL = 201,
        FINFHP = 202,
        FINFTLC = 203,
        FINFY = 204,
        FINFZ = 205,
        FINGXL = 206,
        FINGYR = 207,
        FINGZL = 208,
        FINHJAZ = 209,
        FINHJYSJBYXZB = 210,
        FINHYZL = 211,
        FINHZ = 212,
        FINJBSYL = 213,
        FINJLY = 214,
        FINJYCFJE = 215,
        FINJZ = 216,
        FINKCJ = 217,
        FINKCXZ = 218,
        FINKCYFJE = 219,
        FINKZ = 220,
        FINLD = 221,
        FINLL = 222,
        FINMGGJC = 223,
        FINMGJYXJ = 224,
        FINMGLY = 225,
        FINMGXJJE = 226,
        FINMGXSSY = 227,
        FINMGYY = 228,
        FINMGYYLY = 229,
        FINMGYZ = 230,
        FINMGZB = 231,
        FINMGZYLY = 232,
        FINMQSR = 233,
        FINMY = 234,
        FINNBZL = 235,
        FINPG = 236,
        FINPXPG = 237,
        FINQTSY = 238,
        FINQTYS = 239,
        FINSJL = 240,
        FINYWXJYL = 241,
        FINZL = 242,
        HISCJL = 243,
        MarketNo = 244,
        MinchangeunitDecimal = 245,
        NULL = 246,
        ONE_MONTH = 247,
        RestoreType = 248,
        Second = 249,
        THREE_DAY = 250,
        YearNoZero = 251,
        fAmout = 252,
        fAskPrice1 = 253,
        fAskPrice10 = 254,
        fAskPrice2 = 255,
        fAskPrice3 = 256,
        fAskPrice4 = 257,
        fAskPrice5 = 258,
        fAskPrice6 = 259,
        fAskPrice7 = 260,
        fAskPrice8 = 261,
        fAskPrice9 = 262,
        fAskVol1 = 263,
        fAskVol10 = 264,
        fAskVol2 = 265,
        fAskVol3 = 266,
        fAskVol4 = 267,
        fAskVol5 = 268,
        fAskVol6 = 269,
        fAskVol7 = 270,
        fAskVol8 = 271,
        fAskVol9 = 272,
        fBidPrice1 = 273,
        fBidPrice10 = 274,
        fBidPrice2 = 275,
        fBidPrice3 = 276,
        fBidPrice4 = 277,
        fBidPrice5 = 278,
        fBidPrice6 = 279,
        fBidPrice7 = 280,
        fBidPrice8 = 281,
        fBidPrice9 = 282,
        fBidVol1 = 283,
        fBidVol10 = 284,
        fBidVol2 = 285,
        fBidVol3 = 286,
        fBidVol4 = 287,
        fBidVol5 = 288,
        fBidVol6 = 289,
        fBidVol7 = 290,
        fBidVol8 = 291,
        fBidVol9 = 292,
        fCapitalization = 293,
        fCirculationmarketvalue = 294,
        fClose = 295,
        fHigh = 296,
        fLow = 297,
        fNewPrice = 298,
        fNow = 299,
        fOpen = 300,
        fPreClose = 301,
        fSyl = 302,
        gh_Group = 303,
        gh_Retmin = 304,
        iDownLimitNum = 305,
        iDownnum = 306,
        iMarket = 307,
        iTime = 308,
        iTotalBidVol = 309,
        iTotalOfferVol = 310,
        iUpLimitNum = 311,
        iUpnum = 312,
        lBigInVol = 313,
        lBigOutVol = 314,
        lBitB = 315,
        lBitS = 316,
        lBuyOrderVol = 317,
        lInside = 318,
        lMidInVol = 319,
        lMidOutVol = 320,
        lNowVolume = 321,
        lOutside = 322,
        lSellOrderVol = 323,
        lSmallInVol = 324,
        lSmallOutVol = 325,
        lSuperInVol = 326,
        lSuperOutVol = 327,
        lVolume = 328,
        qh_dqyear = 329,
        qh_gjgdqhfdd = 330,
        qh_stgjgdqhfdd1 = 331,
        sBatchNo = 332,
        sSecCode = 333,
        sSecName = 334,
    }

    /// <summary>
    /// NONE is 0 so an unset color is not mistaken for a real one; the colors use fixed values 1 to
    /// 16.
    /// </summary>
    public enum EnumFDrawLineColor
    {
        NONE = 0,
        COLORRED = 1,
        COLORGREEN = 2,
        COLORBLUE = 3,
        COLORBLACK = 4,
        COLORWHITE = 5,
        COLORGRAY = 6,
        COLORYELLOW = 7,
        COLORCYAN = 8,
        COLORMAGENTA = 9,
        COLORBROWN = 10,
        COLORLIGRAY = 11,
        COLORLIBLUE = 12,
        COLORLIGREEN = 13,
        COLORLICYAN = 14,
        COLORLIRED = 15,
        COLORLIMAGENTA = 16,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        COLOR_DEF = NONE,
        COLOR_RED = COLORRED,
        COLOR_GRREN = COLORGREEN,
        COLOR_BLUE = COLORBLUE,
        COLOR_BLACK = COLORBLACK,
        COLOR_WHITE = COLORWHITE,
        COLOR_GRAY = COLORGRAY,
        COLOR_YELLOW = COLORYELLOW,
        COLOR_CYAN = COLORCYAN,
        COLOR_MAGENTA = COLORMAGENTA,
        COLOR_BROWN = COLORBROWN,
        COLOR_LIGHTGRAY = COLORLIGRAY,
        COLOR_LIGHTBLUE = COLORLIBLUE,
        COLOR_LIGHTGREEN = COLORLIGREEN,
        COLOR_LIGHTCYAN = COLORLICYAN,
        COLOR_LIGHTRED = COLORLIRED,
        COLOR_LIGHTPINK = 17,
    }

    public enum EnumFDrawParameter
    {
        Default,
        BandBrush1,
        BandBrush2,
        BMPPath,
        GBKBrush,
        GBKLastBrush,
        IconId,
        ExpandFlag,
        WidthValue,
        EmptyFlag,
        XPosition,
        YPosition,
        DirectionType,
        TextContent,
        FillRGNBrushes,
        FillRGNItems,
        LineType,
        ExtendType,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        FillRgnBrushes = FillRGNBrushes,
        Brush = 100,
        DrawLineType = 101,
        FillBrush = 102,
        FillRgnTypes = 103,
        FontAlign = 104,
        FontSize = 105,
        FontSlant = 106,
        GBKColor = 107,
        GBKLASTColor = 108,
        GBKText = 109,
        IconType = 110,
        Items = 111,
        LINEWIDTH = 112,
        LineDrawType = 113,
        LineWidth = 114,
        MiddleResutls = 115,
        P1 = 116,
        P2 = 117,
        P3 = 118,
        Text = 119,
        // Names the chart's draw collections read the same parameters under (BAND up/down brushes, BMP file,
        // FILLRGN brushes/regions, GBK text, GBKLAST colour, HORLINE style/direction, ICON type, LINE extend,
        // PARTLINE brushes/results); STICKIMG is new.
        CUP = Brush,
        CDOWN = FillBrush,
        BMP = Text,
        ChartBrushCollection = FillRGNBrushes,
        FillData = FillRgnTypes,
        BrushIcon = GBKText,
        COLORSTICK = GBKLASTColor,
        LINESTYLE = DrawLineType,
        DIRECTION = LineWidth, // HORLINE writes its third argument (the direction) under LineWidth
        ICONTYPE = IconType,
        FinishDisplayType = LineType,
        Brushes = Items,
        StockItems = MiddleResutls,
        STICKIMG = 120,
    }

    /// <summary>
    /// Up to DRAWSEGMENTLINE the values follow by position, Default 0 to DRAWSEGMENTLINE 20;
    /// ConnectionLine starts the explicit block at 21 and must stay above that last implicit value,
    /// so a new member added before ConnectionLine would take 21 and collide with it.
    /// </summary>
    public enum EnumFDrawType
    {
        Default,
        DRAWBAND,
        DRAWBMP,
        DRAWGBK,
        DRAWGBKLAST,
        DRAWICON,
        DRAWKLINE,
        DRAWLINE,
        DRAWNUMBER,
        DRAWNUMBER_FIX,
        DRAWTEXT,
        DRAWTEXT_FIX,
        FILLRGN,
        HORLINE,
        PARTLINE,
        POLYLINE,
        STICKLINE,
        TIPTEXT,
        VERLINE,
        ZIGLINE,
        DRAWSEGMENTLINE,
        // 以下为与硬编码关联的枚举
        ConnectionLine = 21,
        VirtualConnectionLine = 22,
        Histogram = 23,
        CenterHistogram = 24,
        FillingHistogram = 25,
        SamplingPoint = 26,
        HollowCircle = 27,
        SolidCircle = 28,
        ObliqueCrossLine = 29,

        // 以下为内置画法
        // 线棒
        CodeLineStick = 51,
        // 量柱
        CodeVolStick = 52,
        // 棒状线
        CodeStick = 53,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        Unkown = Default,
        BAND = DRAWBAND,
        BMP = DRAWBMP,
        GBK = DRAWGBK,
        GBKLAST = DRAWGBKLAST,
        ICON = DRAWICON,
        KLINE = DRAWKLINE,
        LINE = DRAWLINE,
        NUMBER = DRAWNUMBER,
        NUMBER_FIX = DRAWNUMBER_FIX,
        TEXT = DRAWTEXT,
        TEXT_FIX = DRAWTEXT_FIX,
        FDrawPARTLINE = PARTLINE,
        FDrawPOLYLINE = POLYLINE,
        FDrawSTICKLINE = STICKLINE,
        FDrawTEXT = DRAWTEXT,
        FDrawTEXT_FIX = DRAWTEXT_FIX,
        FDrawTipText = TIPTEXT,
        NULL = 100,
        NULLTEXT = 101,
        NULLTEXT_FIX = 102,
        SLINE = 103,
        YellowLine = 104,
        RedLine = 105,
        DrawPartLine = 106,
        // Chinese names the chart's formula wrapper draws under (same values).
        K_LINE = DRAWKLINE,
        K线图 = DRAWKLINE,
        带状线 = DRAWBAND,
        位图 = DRAWBMP,
        柱状线 = DRAWGBK,
        最新分价表 = DRAWGBKLAST,
        图标 = DRAWICON,
        线段 = DRAWLINE,
        分段线 = DRAWSEGMENTLINE,
        文本 = DRAWTEXT,
        显示数字 = DRAWNUMBER,
        价格线 = DRAWTEXT_FIX,
        显示数字价格线 = DRAWNUMBER_FIX,
        填充 = FILLRGN,
        水平线阶梯线 = HORLINE,
        阶梯线 = PARTLINE,
        折线零线 = STICKLINE,
        坐标 = TIPTEXT,
        竖线 = VERLINE,
        折线 = ZIGLINE,
        虚线 = VirtualConnectionLine,
        柱状体 = FillingHistogram,
        竖立的柱 = Histogram,
        实心菱形 = CenterHistogram,
        买卖路标 = SamplingPoint,
        阴线 = HollowCircle,
        上管脚 = SolidCircle,
        斜叉线 = ObliqueCrossLine,
        直线带柱 = CodeLineStick,
        量柱 = CodeVolStick,
        竖线类 = CodeStick,
    }

    /// <summary>
    /// 本枚举用于硬编码实现
    /// </summary>
    public enum EnumHardCodeLineType
    {
        /// <summary>
        /// Each named member takes its value from EnumFDrawType, so a cast between the two enums
        /// keeps the same meaning; None is 0, which EnumFDrawType calls Default.
        /// </summary>
        None = 0,

        /// <summary>
        /// 22, the value of VirtualConnectionLine.
        /// </summary>
        DOTLINE = EnumFDrawType.VirtualConnectionLine,
        COLORSTICK = EnumFDrawType.CenterHistogram,
        POINTDOT = EnumFDrawType.SamplingPoint,
        CIRCLEDOT = EnumFDrawType.HollowCircle,
        CROSSDOT = EnumFDrawType.ObliqueCrossLine,

        // 以下为内置画法
        LINESTICK = EnumFDrawType.CodeLineStick,
        VOLSTICK = EnumFDrawType.CodeVolStick,
        STICK = EnumFDrawType.CodeStick
    }

    public enum EnumIndicatorMethod
    {
        Default,
        CM,
        COST,
        FLATZIG,
        PEAK,
        PEAKBARS,
        PWINNER,
        SAR_S,
        TROUGH,
        TROUGHBARS,
        WINNER,
        ZIG,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        BIAS = 12,
        DMI = 13,
        EXPMA = 14,
        MACD = 15,
        OBV = 16,
        SAR = 17,
        STD = 18,
        WinnersPrice = 19,
    }

    public enum EnumLogicalMethod
    {
        Default,
        EVERY,
        EXIST,
        LAST,
        NOT
    }

    public enum EnumMathMethod
    {
        Default,
        ABS,
        MAX,
        SUM,
        TAN,
        SQRT,
        SIN,
        REVERSE,
        RAND,
        POW,
        MOD,
        MIN,
        LOG,
        LN,
        INTPART,
        FLOOR,
        EXP,
        DIV,
        COS,
        CEIL,
        ATAN,
        ASIN,
        ACOS,
        /// <summary>
        /// 取值区间限定
        /// </summary>
        BETWEEN,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        RV = REVERSE,
        LOG10 = LOG,
        INT = INTPART,
    }

    public enum EnumOtherMethod
    {
        Default,
        FORMATTIME,
        SUBSAMEDAY,
        ISNULL,
        FINANCE,
        INDEXDATA,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        DFS = FINANCE,
    }

    public enum EnumRefMethod
    {
        Default,
        CROSS,
        LONGCROSS,
        BACKSET,
        BARSCOUNT,
        BARSLAST,
        BARSSINCE,
        COUNT,
        DMA_,
        EMA,
        FILTER,
        HHV,
        HHVBARS,
        LLV,
        LLVBARS,
        MA,
        REF,
        REFX,
        SMA,
        SUMBARS,
        WMA,
        ZTPRICE,
        DTPRICE,
        // Other spellings the formula engine uses (aliases keep the value; new members take unused values).
        DMA = DMA_,
    }

    public enum EnumStatisticsMethod
    {
        Default,
        AVEDEV,
        CORREL,
        COVAR,
        DEVSQ,
        FORCAST,
        KURT,
        SKEW,
        SLOPE,
        STD,
        STDP,
        VAR,
        VARP,
    }
    // 常见问题 节点类型
    public enum FAQ_NODE_TYPE
    {
        /// <summary>
        /// MIN and MAX bound the valid range, so a valid node type lies strictly between 0 and 7; a
        /// new type must come before MAX and MAX must be raised.
        /// </summary>
        E_FAQ_NODE_TYPE_MIN             = 0,
        E_FAQ_NODE_TYPE_PURE_TEXT       = 1,
        E_FAQ_NODE_TYPE_URL_IMMEDIATE   = 2,
        E_FAQ_NODE_TYPE_URL_DELAY3      = 3,
        E_FAQ_NODE_TYPE_URL_DOWNLOAD_PIC= 4,
        E_FAQ_NODE_TYPE_DO_CMD          = 5,
        E_FAQ_NODE_TYPE_MULI_SCENE      = 6,
        E_FAQ_NODE_TYPE_MAX             = 7,    // 不合法的类型
    }
    // 特殊节点
    public enum FAQ_SPECAIL_TYPE
    {
        /// <summary>
        /// Zero is the lower bound and not a special node.
        /// </summary>
        E_FAQ_SPECIAL_TYPE_MIN                  = 0,
        E_FAQ_SPECIAL_TYPE_HISTORY_TODAY        = 1,    // 历史上的今天             
        E_FAQ_SPECIAL_TYPE_WE_ALL_LIKE          = 2,    // 大家都在问
        E_FAQ_SPECIAL_TYPE_AUTO_CLICK           = 3,    // 系统推送
    }

    /// <summary>
    /// 券商来的返回码
    /// </summary>
    public enum FRELIMIT_RET_CODE
    {
         // 成功
        E_FL_SUCC                  = 0,
        // 失败
        E_FL_EXCEPTION             = 1,
        // 没有连接券商的数据，券商前置机账号无效
        E_FL_NOT_FIND_BUSSINESS    = 2,  
        // 券商返回码异常
        E_FL_GET_DATA_ERROR        = 3,        
    }

    /// <summary>
    /// Every code is negative, so a non-negative result can be told apart from an error.
    /// </summary>
    public enum FormulaErrorCode
    {
        /// <summary>
        /// 没有公式
        /// </summary>
        E_ERR_NO_FORMULA = -1,

        /// <summary>
        /// 计算失败
        /// </summary>
        E_ERR_CALCULATE_FAILED = -2,

        /// <summary>
        /// 数据过少，没必要计算
        /// </summary>
        E_ERR_TOO_FEW_DATA = -3,

        /// <summary>
        /// 核心内部错误
        /// </summary>
        E_ERR_INTERNAL_CORE = -4,

        /// <summary>
        /// 无K线数据
        /// </summary>
        E_ERR_NO_CANDLE_DATA = -5
    }

    /// <summary>
    /// Members are Chinese identifiers, so a name from ToString() can be used directly as display
    /// text; Default is 0.
    /// </summary>
    public enum FunctionType
    {
        Default,
        通用函数,
        个股函数,
        大盘函数,
        期货函数,
        财务函数,
        基金函数,
        时间函数,
        逻辑函数,
        引用函数,
        算术函数,
        统计函数,
        指标函数, 
        板块函数,
        绘图函数,
    }

    /// <summary>
    /// Values 1 to 4 are the four connect directions; 999 stands apart for the combined northbound
    /// series, so new directions can use 5 onward without touching it.
    /// </summary>
    public enum GGT_TYPE
    {
        // 北向沪股通
        E_GGT_SH2HK = 1,

        // 南向沪股通
        E_GGT_HK2SH = 2,

        //北向深股通
        E_GGT_SZ2HK = 3,

        //南向深股通
        E_GGT_HK2SZ = 4,

        // 北向资金
        E_GGT_BXZJ = 999
    }

    /// <summary>
    /// GPS类型
    /// </summary>
    public enum GPSTYPE
    {
        /// <summary>
        /// The first two members take 0 and 1 by position and GPS_WGS_REAL is set to 2 explicitly,
        /// which gives the same value; a member inserted above it would collide with it.
        /// </summary>
        GPS_WGS84,         //地球坐标
        GPS_MARS,          //火星坐标
        GPS_WGS_REAL = 2, //实时见的坐标
    }

    /// <summary>
    /// Same shape as GenericRoutedEventHandler but returns a T, so the caller can read the
    /// handler's result.
    /// </summary>
    public delegate T GenericFuncEventHandler<T>(object sender, GenericRoutedEventArgs<T> e);

    public delegate void GenericRoutedEventHandler<T>(object sender, GenericRoutedEventArgs<T> e);

    public enum GlobalConfigTypeEnum
    {
        Default,
        CallAuction,
        Restoration,
        IndexDispalyTabs,
        Skin,
        LeftRightBottomDock,
        L2Setting,
        DailyLimit,
        TransactionDetail,
        FloatingDisplayWay,
        InformationMine,
        KlineItemStyle,
        ShowUpDown,
        HandOrAmountWay,
        SelfStockHighLight,
        StearFilterOver,
        GapInfo,
        /// <summary>
        /// Other is 99 so new config types can be added between 17 and 98 without moving it.
        /// </summary>
        Other = 99,
        CallAuctionDisplay = CallAuction,
        KLine_FloatingSetting = FloatingDisplayWay,
        HandOrAmount = HandOrAmountWay,
        SelfStockHightLight = SelfStockHighLight,
        TransQueue = 17,
        Note = 18,
        // 021 (stock page) spellings.
        TransQueueSetting = TransQueue,
        GlobalConfigType_IsFluctuateColor = 19,
        Basic = 20, // 021 name (new value)
        // 015 (stare) names: Async and OPTION_SORT_TYPE are new, the daily chart parameter is DailyLimit.
        Async = 21,
        OPTION_SORT_TYPE = 22,
        DAILY_CHART_PARAM = DailyLimit,
    }

    public enum HOT_SEARCH_TYPE
    {
        E_HOT_SEARCH_SHAREHOLDER    = 1,
        E_HOT_SEARCH_SENIOR_EXEC     = 2,
        E_HOT_SEARCH_STOCK           = 3,
    }

    public enum HomeType
    {
        Null = 0,
        Plate = 1,
        VOTE = 2, // 015 (limit-up stare: vote page)
    }
   
    #region 业务数据

    /// <summary>
    /// AdvertisingVisible has only a getter, so it can change only from inside the implementation
    /// and is reported through OnAdvertisingVisibleChanged.
    /// </summary>
    public interface IAdvertisingInfo
    {
        //是否显示广告（开关
        bool EnableShowAdvertising { get; set; }
        //是否打开标签
        bool AdvertisingVisible { get; }

        //当前投顾ID
        string AdvisorId { get; set; }

        //广告显示状态变更
        GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }
    }

    public interface IBusinessData
    {
        /// <summary>
        /// 取港股数据
        /// </summary>
        /// <returns></returns>
        List<HSHKPositionKline> GetHSHKPositionKline();

        /// <summary>
        /// 取港股成交额
        /// </summary>
        /// <returns></returns>
        List<HSHKSecCapitalKline> GetHHSHKSecCapitalKline();

        /// <summary>
        /// 一站到底
        /// </summary>
        /// <returns></returns>
        QuoteAdaptCapitalDDZRsp GetYZDXCapital();
    }

    #endregion 业务数据
} 
