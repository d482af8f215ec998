using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 搜索第1层次枚举_重要指标常用查询
    /// </summary>
    public enum SEARCHES_CMD
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        SEARCHES_CMD_DTSECCODE = 1,
        /// <summary>
        /// 证券名称
        /// </summary>
        SEARCHES_CMD_SECNAME = 2,
        /// <summary>
        /// 总市值
        /// </summary>
        SEARCHES_CMD_MV = 3,
        /// <summary>
        /// 流通市值
        /// </summary>
        SEARCHES_CMD_CIRCUMV = 4,
        /// <summary>
        /// 收盘价
        /// </summary>
        SEARCHES_CMD_CLOSEPRICE = 5,
        /// <summary>
        /// 涨幅
        /// </summary>
        SEARCHES_CMD_INCRATE = 6,
        /// <summary>
        /// 换手率
        /// </summary>
        SEARCHES_CMD_HSL = 7,
        /// <summary>
        /// 振幅
        /// </summary>
        SEARCHES_CMD_AMPLITUDE = 8,
        /// <summary>
        /// 量
        /// </summary>
        SEARCHES_CMD_VOLUME = 9,
        /// <summary>
        /// 额
        /// </summary>
        SEARCHES_CMD_AMOUT = 10,
        /// <summary>
        /// 市盈率PE
        /// </summary>
        SEARCHES_CMD_PE = 11,
        /// <summary>
        /// 交易日期时间
        /// </summary>
        SEARCHES_CMD_TIME = 12,


        /// <summary>
        /// 净利润(万元)
        /// </summary>
        SEARCHES_CMD_NETPROFIT = 13,
        /// <summary>
        /// 净利润增长率
        /// </summary>
        SEARCHES_CMD_NETGROWTH = 14,
        /// <summary>
        /// 营业总收入(万元)
        /// </summary>
        SEARCHES_CMD_GROSSREVENUE = 15,
        /// <summary>
        /// 营业总收入增长率
        /// </summary>
        SEARCHES_CMD_BUSIREVGROWTH = 16,
        /// <summary>
        /// 净资产收益率ROE
        /// </summary>
        SEARCHES_CMD_ROE = 17,
        /// <summary>
        /// 市净率PB
        /// </summary>
        SEARCHES_CMD_PB = 18,
        /// <summary>
        /// 基本每股收益
        /// </summary>
        SEARCHES_CMD_EPS = 19,
        /// <summary>
        /// 每股净资产
        /// </summary>
        SEARCHES_CMD_BVPS = 20,
        /// <summary>
        /// 营业利润
        /// </summary>
        SEARCHES_CMD_OPERPROFIT = 21,
        /// <summary>
        /// 利润增长率
        /// </summary>
        SEARCHES_CMD_PROFITGROWTH = 22,
        /// <summary>
        /// 净资产（万元）
        /// </summary>
        SEARCHES_CMD_EQUITY = 23,
        /// <summary>
        /// 流通盘
        /// </summary>
        SEARCHES_CMD_CIRSTOCK = 24,
        /// <summary>
        /// 总股本
        /// </summary>
        SEARCHES_CMD_SHARENUM = 25,
        /// <summary>
        /// 户均持股数量(股)
        /// </summary>
        SEARCHES_CMD_PERHOLDNUM = 26,
        /// <summary>
        /// 上市日
        /// </summary>
        SEARCHES_CMD_LISTDATE = 27,
        /// <summary>
        /// 上市日距今总交易日数
        /// </summary>
        SEARCHES_CMD_LISTDATENUM = 28,
        /// <summary>
        /// 自由流通股(万股)
        /// </summary>
        SEARCHES_CMD_FLOATSHARE = 29,
        /// <summary>
        /// 大豆类
        /// </summary>
        SEARCHES_CMD_MAINCAP1 = 30,
        /// <summary>
        /// 白酒概念
        /// </summary>
        SEARCHES_CMD_MAINCAP2 = 31,
        /// <summary>
        /// 石油次新
        /// </summary>
        SEARCHES_CMD_MAINCAP3 = 32,
        /// <summary>
        /// 细胞培养
        /// </summary>
        SEARCHES_CMD_MAINCAP4 = 33,
        /// <summary>
        /// 智慧城市
        /// </summary>
        SEARCHES_CMD_MAINCAP5 = 34,
        /// <summary>
        /// 云计算
        /// </summary>
        SEARCHES_CMD_MAINCAP6 = 35,
        /// <summary>
        /// 婴童
        /// </summary>
        SEARCHES_CMD_MAINCAP7 = 36,
        /// <summary>
        /// 精准医疗概念
        /// </summary>
        SEARCHES_CMD_MAINCAP8 = 37,
        /// <summary>
        /// 智能家居
        /// </summary>
        SEARCHES_CMD_MAINCAP9 = 38,
        /// <summary>
        /// 共享出行
        /// </summary>
        SEARCHES_CMD_MAINCAP10 = 39,
        /// <summary>
        /// 有机农业
        /// </summary>
        SEARCHES_CMD_MAINCAP11 = 40,
        /// <summary>
        /// 基因检测
        /// </summary>
        SEARCHES_CMD_MAINCAP12 = 41,
        /// <summary>
        /// 农业种植
        /// </summary>
        SEARCHES_CMD_MAINCAP13 = 42,
        /// <summary>
        /// 中韩自贸区
        /// </summary>
        SEARCHES_CMD_MAINCAP14 = 43,
        /// <summary>
        /// 生物制药
        /// </summary>
        SEARCHES_CMD_MAINCAP15 = 44,
        /// <summary>
        /// 生物技术
        /// </summary>
        SEARCHES_CMD_MAINCAP16 = 45,
        /// <summary>
        /// 生物育种
        /// </summary>
        SEARCHES_CMD_MAINCAP17 = 46,
        /// <summary>
        /// 干细胞
        /// </summary>
        SEARCHES_CMD_MAINCAP18 = 47,
        /// <summary>
        /// 可降解塑料
        /// </summary>
        SEARCHES_CMD_MAINCAP19 = 48,
        /// <summary>
        /// 劳动密集型
        /// </summary>
        SEARCHES_CMD_MAINCAP20 = 49,
        /// <summary>
        /// 交易日期
        /// </summary>
        SEARCHES_CMD_DATE = 50,
        /// <summary>
        /// 筹码获利比例
        /// </summary>
        SEARCHES_CMD_CHIPEARNPER = 51,
        /// <summary>
        /// 股票交易状态
        /// </summary>
        SEARCHES_CMD_MKTTYPE = 52,

        /// <summary>
        /// 「板块1级」所属行业（新证监会分类体系）
        /// </summary>
        SEARCHES_CMD_INDUSTRY = 53,
        /// <summary>
        /// 所属板块（福布斯概念板块分类）
        /// </summary>
        SEARCHES_CMD_PLATE = 54,
        /// <summary>
        /// 龙头股（各概念板块）
        /// </summary>
        SEARCHES_CMD_LEADSTOCK=55,
        /// <summary>
        /// 公告评估（分为：重大利好、利空、中性、未知）
        /// </summary>
        SEARCHES_CMD_ANNOUNCEGOOD=56,
        /// <summary>
        /// 板块大盘形态（{circum_mv小于100亿:小盘股},{circum_mv大于等于100亿小于300亿},{circum_mv大于等于300亿小于2000亿:中盘股},{circum_mv大于等于2000亿:大盘股}）
        /// </summary>
        SEARCHES_CMD_MAINCAPTRADE=57,
        /// <summary>
        /// 均线系统(‘持续多头:持续多头’,‘持续空头:持续空头’,‘均线缠绕:均线纠缠’,‘筑底转续:筑底转活’,‘顶部反转:顶部反转’,‘行情喷发:行情发动’,‘趋势确立:行情主升’)
        /// </summary>
        SEARCHES_CMD_AVGLINE=58,
        /// <summary>
        /// MACD指标(‘持续操作:运动加速’,‘禁止操作:运动减速’,‘底转升多:底背离上攻信号’,‘顶转降空:顶背离下跌信号’,‘蓄势待发:趋势启动’,‘波段做多:黄白粘合’,‘形态调整:白上黄下’)
        /// </summary>
        SEARCHES_CMD_MACD=59,
        /// <summary>
        /// KDJ指标:持续操作:超买调整,禁止操作:超卖调整,底转升多:极值金叉信号,顶转降空:极值死叉信号,蓄势待发:趋势启动,波段做多:黄白粘合,形态调整:白上黄下
        /// </summary>
        SEARCHES_CMD_KDJ=60,
        /// <summary>
        /// BOLL指标：持续操作:强中运行,禁止操作:弱中运行,底转升多:下轨圈出,顶转降空:顶部负偏离,蓄势待发:趋势启动,波段做多:黄白粘合,形态调整:白上黄下
        /// </summary>
        SEARCHES_CMD_BOLL=61,
        /// <summary>
        /// RSI指标:‘持续操作:强弱转换,禁止操作:反方向调整,底转升多:背离上攻信号,顶转降空:背离下跌信号,蓄势待发:趋势启动,波段做多:黄白粘合,形态调整:白上黄下
        /// </summary>
        SEARCHES_CMD_RSI=62 ,


        /// <summary>
        /// 24K线
        /// </summary>
        SEARCHES_CMD_KLINE = 63,
        /// <summary>
        /// 把爱问财的str作为或被包含字段查询
        /// </summary>
        SEARCHES_CMD_ALLIWENCAI = 64,
        /// <summary>
        /// 全量概念版块
        /// </summary>
        SEARCHES_CMD_ALLPLATECONCEPT = 65,
        /// <summary>
        /// (现价/最近1年最低价)*100
        /// </summary>
        SEARCHES_CMD_NOWPRICEONEYEAR=66,
        /// <summary>
        /// 报告期(前十大股东持股比例合计)
        /// </summary>
        SEARCHES_CMD_TOP10HOLDERRATE=67,
        /// <summary>
        /// 报告期(前十大流通股东持股比例合计)
        /// </summary>
        SEARCHES_CMD_TOP10INSRATE=68,
        /// <summary>
        /// 每股收益增长率
        /// </summary>
        SEARCHES_CMD_EPSINC=69,
        /// <summary>
        /// 破发类型(不破发/次日上市破发/首日破发/开板后破发/未破发)
        /// </summary>
        SEARCHES_CMD_BREAKISSUEBVPS=70,
        /// <summary>
        /// 距离最大值天数
        /// </summary>
        SEARCHES_CMD_MAXUNTILDAYS = 71,
        /// <summary>
        /// 距离最小值天数
        /// </summary>
        SEARCHES_CMD_MINUNTILDAYS = 72,
        /// <summary>
        /// 区间涨天数
        /// </summary>
        SEARCHES_CMD_INCDAYS = 73,
        /// <summary>
        /// 区间跌天数
        /// </summary>
        SEARCHES_CMD_DECDAYS = 74,
        /// <summary>
        /// 量比
        /// </summary>
        SEARCHES_CMD_VOLRATIO=75,
        /// <summary>
        /// 成交占比
        /// </summary>
        SEARCHES_CMD_BILLRATIO=76,
        /// <summary>
        /// 新股发行时价格
        /// </summary>
        SEARCHES_CMD_ISSUEPRICE=77,
        /// <summary>
        /// 区间最大值日期
        /// </summary>
        SEARCHES_CMD_MAXDATE = 78,
        /// <summary>
        /// 区间最大值
        /// </summary>
        SEARCHES_CMD_MAXPRICE = 79,
        /// <summary>
        /// 区间最小值日期
        /// </summary>
        SEARCHES_CMD_MINDATE = 80,
        /// <summary>
        /// 区间最小值
        /// </summary>
        SEARCHES_CMD_MINPRICE = 81,

        /// <summary>
        /// 主营业务收入增长率(%)
        /// </summary>
        SEARCHES_CMD_SALE_GIR = 82,	
		/// <summary>
        /// 市销率
        /// </summary>
        SEARCHES_CMD_STK_PS_TTM = 83,	
		/// <summary>
        /// 市现率
        /// </summary>
        SEARCHES_CMD_STK_PC_TTM = 84,	
		/// <summary>
        /// 基本每股收益(扣除非经常损益后)(元/股)
        /// </summary>
        SEARCHES_CMD_PS_CN = 85,	
		/// <summary>
        /// 每股未分配利润(元/股)
        /// </summary>
        SEARCHES_CMD_PS_UP = 86,	
		/// <summary>
        /// 每股资本公积金(元/股)
        /// </summary>
        SEARCHES_CMD_PS_CR = 87,	
		/// <summary>
        /// 每股派息(税前)(元/股)
        /// </summary>
        SEARCHES_CMD_PS_DIV = 88,	
		/// <summary>
        /// 资产负债比率(%)
        /// </summary>
        SEARCHES_CMD_ASS_DEBT = 89,	
		/// <summary>
        /// 总资产收益率(%)
        /// </summary>
        SEARCHES_CMD_ROA = 90,	
		/// <summary>
        /// 总资产净利润率(%)
        /// </summary>
        SEARCHES_CMD_ROA_NP = 91,	
		/// <summary>
        /// ST类型
        /// </summary>
        SEARCHES_CMD_ST_TYPE = 92,	
		/// <summary>
        /// 破发类型
        /// </summary>
        SEARCHES_CMD_BREAK_BVPS = 93,	
		/// <summary>
        /// 每股净资产(元/股)
        /// </summary>
        SEARCHES_CMD_BV = 94,	
		/// <summary>
        /// 每股资本公积金(元/股)
        /// </summary>
        SEARCHES_CMD_CR = 95,	
		/// <summary>
        /// 每股未分配利润(元/股)
        /// </summary>
        SEARCHES_CMD_UP = 96,	
		/// <summary>
        /// 公司中文简称
        /// </summary>
        SEARCHES_CMD_COM_CHI_NAME = 97,	
		/// <summary>
        /// 公司英文名称
        /// </summary>
        SEARCHES_CMD_COM_ENG_NAME = 98,	
		/// <summary>
        /// 所属省市
        /// </summary>
        SEARCHES_CMD_CITY_NAME = 99,	
		/// <summary>
        /// 公司网址
        /// </summary>
        SEARCHES_CMD_COM_WEB = 100,	
		/// <summary>
        /// 主营业务
        /// </summary>
        SEARCHES_CMD_MAIN_BUSI = 101,	
		/// <summary>
        /// 大股东名称
        /// </summary>
        SEARCHES_CMD_HOLD_PERSON = 102,	
		/// <summary>
        /// 实际控制人
        /// </summary>
        SEARCHES_CMD_REAL_CTL_NAME = 103,	
		/// <summary>
        /// 董事长
        /// </summary>
        SEARCHES_CMD_CHAIRMAN = 104,	
		/// <summary>
        /// 所属行业
        /// </summary>
        SEARCHES_CMD_SECT_NAME = 105,	
		/// <summary>
        /// 法人代表
        /// </summary>
        SEARCHES_CMD_LEG_PERS = 106,	
		/// <summary>
        /// 总经理
        /// </summary>
        SEARCHES_CMD_GEN_NAME = 107,	
		/// <summary>
        /// 每股股东人数(户)
        /// </summary>
        SEARCHES_CMD_REG_CAP = 108,	
		/// <summary>
        /// 员工总数(人)
        /// </summary>
        SEARCHES_CMD_STAFF_NUM = 109,	
		/// <summary>
        /// 联系电话
        /// </summary>
        SEARCHES_CMD_COM_TEL = 110,	
		/// <summary>
        /// 传真
        /// </summary>
        SEARCHES_CMD_COM_FAX = 111,	
		/// <summary>
        /// 邮编
        /// </summary>
        SEARCHES_CMD_POST_CODE = 112,	
		/// <summary>
        /// 营业执照注册号
        /// </summary>
        SEARCHES_CMD_REG_NO = 113,	
		/// <summary>
        /// 注册地址
        /// </summary>
        SEARCHES_CMD_REG_ADDR = 114,	
		/// <summary>
        /// 办公地址
        /// </summary>
        SEARCHES_CMD_OFFICE_ADDR = 115,	
		/// <summary>
        /// 公司简介
        /// </summary>
        SEARCHES_CMD_BRIEF_DES = 116,	
		/// <summary>
        /// 建立日期
        /// </summary>
        SEARCHES_CMD_BUILD_DATE = 117,	
		/// <summary>
        /// 首个交易日期
        /// </summary>
        SEARCHES_CMD_FIRST_OPEN = 118,	
		/// <summary>
        /// 发行价格(元)
        /// </summary>
        SEARCHES_CMD_ISS_PRICE = 119,	
		/// <summary>
        /// 发行数量(万股)
        /// </summary>
        SEARCHES_CMD_ISS_SHARE_NUM = 120,	
		/// <summary>
        /// 发行后市盈率(倍)
        /// </summary>
        SEARCHES_CMD_ISS_AFT_PE = 121,	
		/// <summary>
        /// 市净率(发行后)(倍)
        /// </summary>
        SEARCHES_CMD_ISS_AFT_PB = 122,	
		/// <summary>
        /// 发行后每股收益(元/股)
        /// </summary>
        SEARCHES_CMD_ISS_AFT_EPS = 123,	
		/// <summary>
        /// 发行后每股净资产(元/股)ISS_AFT_NAPS参数将于20220901废弃，请尽快适配新参数ISS_AFT_BVPS
        /// </summary>
        SEARCHES_CMD_ISS_AFT_NAPS = 124,	
		/// <summary>
        /// 网下机构配售中签率
        /// </summary>
        SEARCHES_CMD_OFFL_APL_RATIO = 125,	
		/// <summary>
        /// 网上一般申购中签率
        /// </summary>
        SEARCHES_CMD_ONL_APL_RATIO = 126,	
		/// <summary>
        /// 募集资金总额(万元)
        /// </summary>
        SEARCHES_CMD_NET_CAP = 127,	
		/// <summary>
        /// 新股发行费用
        /// </summary>
        SEARCHES_CMD_PER_ISS_FEE = 128,	
		/// <summary>
        /// 机构名称
        /// </summary>
        SEARCHES_CMD_ORG_CHI_NAME = 129,	
		/// <summary>
        /// 持股数量(万股)
        /// </summary>
        SEARCHES_CMD_ORG_HOLD_NUM = 130,	
		/// <summary>
        /// 总持股数量(万股)
        /// </summary>
        SEARCHES_CMD_ORG_HOLD_SUM = 131,	
		/// <summary>
        /// 持股市值(万元)
        /// </summary>
        SEARCHES_CMD_ORG_HOLD_VALUE = 132,	
		/// <summary>
        /// 占总流通股本比例(%)
        /// </summary>
        SEARCHES_CMD_ORG_FLOAT_RATIO = 133,	
		/// <summary>
        /// 占比总股本比例(%)
        /// </summary>
        SEARCHES_CMD_ORG_TOT_RATIO = 134,	
		/// <summary>
        /// 持股变化情况(较上期增/减)
        /// </summary>
        SEARCHES_CMD_ORG_HLD_CHG = 135,	
		/// <summary>
        /// 最近1周(龙虎榜)每日上榜次数
        /// </summary>
        SEARCHES_CMD_LONGHU_LIST_NUM_WEEK = 136,	
		/// <summary>
        /// 最近1周(龙虎榜)每日上榜净流入额(万元)
        /// </summary>
        SEARCHES_CMD_LONGHU_NET_SUM_WEEK = 137,	
		/// <summary>
        /// 最近1周(龙虎榜)每日机构成交净买入占比(均值)
        /// </summary>
        SEARCHES_CMD_LONGHU_BS_RATIO_WEEK = 138,	
		/// <summary>
        /// 最近1月(龙虎榜)每日上榜次数
        /// </summary>
        SEARCHES_CMD_LONGHU_LIST_NUM_MONTH = 139,	
		/// <summary>
        /// 最近1月(龙虎榜)每日上榜净流入额(万元)
        /// </summary>
        SEARCHES_CMD_LONGHU_NET_SUM_MONTH = 140,	
		/// <summary>
        /// 最近1月(龙虎榜)每日机构成交净买入占比(均值)
        /// </summary>
        SEARCHES_CMD_LONGHU_BS_RATIO_MONTH = 141,	
		/// <summary>
        /// 最近3月(龙虎榜)每日上榜次数
        /// </summary>
        SEARCHES_CMD_LONGHU_LIST_NUM_3MONTH = 142,	
		/// <summary>
        /// 最近3月(龙虎榜)每日上榜净流入额(万元)
        /// </summary>
        SEARCHES_CMD_LONGHU_NET_SUM_3MONTH = 143,	
		/// <summary>
        /// 最近3月(龙虎榜)每日机构成交净买入占比(均值)
        /// </summary>
        SEARCHES_CMD_LONGHU_BS_RATIO_3MONTH = 144,	
		/// <summary>
        /// 最近1年(龙虎榜)每日上榜次数
        /// </summary>
        SEARCHES_CMD_LONGHU_LIST_NUM_YEAR = 145,	
		/// <summary>
        /// 最近1年(龙虎榜)每日上榜净流入额(万元)
        /// </summary>
        SEARCHES_CMD_LONGHU_NET_SUM_YEAR = 146,	
		/// <summary>
        /// 最近1年(龙虎榜)每日机构成交净买入占比(均值)
        /// </summary>
        SEARCHES_CMD_LONGHU_BS_RATIO_YEAR = 147,	
		/// <summary>
        /// 距离解禁天数
        /// </summary>
        SEARCHES_CMD_ADDI_SINCEDAYS =148 ,
        /// <summary>
        /// 公告日期
        /// </summary>
        SEARCHES_CMD_ADDI_DECLDATE =149 ,
        /// <summary>
        /// 解禁战法部分
        /// </summary>
        SEARCHES_CMD_ADDI_FRGPAR =150 ,
        /// <summary>
        /// 解禁部分发行价
        /// </summary>
        SEARCHES_CMD_ADDI_ISSPRI =151 ,
        /// <summary>
        /// 解禁股东名称
        /// </summary>
        SEARCHES_CMD_ADDI_ADDIOBJ =153 ,
        /// <summary>
        /// 解禁部分总股本
        /// </summary>
        SEARCHES_CMD_ADDI_TOTCAP =152,
        /// <summary>
        /// 总资产(万元)
        /// </summary>
        SEARCHES_CMD_TOTALASSETS = 154,
        /// <summary>
        /// 总负债(万元)
        /// </summary>
        SEARCHES_CMD_TOTALLIABILITIES = 155,
        /// <summary>
        /// 所有者权益(万元)
        /// </summary>
        SEARCHES_CMD_TOTALEQUITIES = 156,
        /// <summary>
        /// 总负债(万元)÷总资产(万元)×100%
        /// </summary>
        SEARCHES_CMD_LEV = 157,
        /// <summary>
        /// 经营活动产生的现金流量净额(万元)
        /// </summary>
        SEARCHES_CMD_OPERATIONALCASHFLOW = 158,
        /// <summary>
        /// 投资活动产生的现金流量净额(万元)
        /// </summary>
        SEARCHES_CMD_INVESTMENTCASHFLOWS = 159,
        /// <summary>
        /// 筹资活动产生的现金流量净额(万元)
        /// </summary>
        SEARCHES_CMD_FINANCINGCASHFLOWS = 160,
        /// <summary>
        /// 现金流量净额(万元)
        /// </summary>
        SEARCHES_CMD_TOTALFLOW = 161,
        /// <summary>
        /// 融资买入额
        /// </summary>
        SEARCHES_CMD_MT_BUY_VALUE = 162,	
		/// <summary>
        /// 融券卖出额
        /// </summary>
        SEARCHES_CMD_MT_SELL_VALUE = 163,	
		/// <summary>
        /// 实际交易金额
        /// </summary>
        SEARCHES_CMD_BT_SUM_TRADE_VAL = 164,	
		/// <summary>
        /// Max[(每笔个股成交金额)/(交易日收盘总成交金额)]
        /// </summary>
        SEARCHES_CMD_BT_MAX_PREM_RATE = 165,	
		/// <summary>
        /// 买方营业部净买入，合计
        /// </summary>
        SEARCHES_CMD_TB_BUY_ORG_NET_SUM = 166,	
		/// <summary>
        /// 卖方营业部净买入，合计
        /// </summary>
        SEARCHES_CMD_TB_SELL_ORG_NET_SUM = 167,	
		/// <summary>
        /// 买方营业部净买入，合（去重）
        /// </summary>
        SEARCHES_CMD_TB_BUY_BRANCH_NET_SUM = 168,	
		/// <summary>
        /// 卖方营业部净买入，合（去重）
        /// </summary>
        SEARCHES_CMD_TB_SELL_BRANCH_NET_SUM = 169,	
		/// <summary>
        /// 机构买入交易总次数
        /// </summary>
        SEARCHES_CMD_TB_BUY_ORG_NUM = 170,	
		/// <summary>
        /// 最近一周上榜总次数
        /// </summary>
        SEARCHES_CMD_TB_LIST_NUM_WEEK = 171,	
		/// <summary>
        /// 占流通股比例（QFII）(%)
        /// </summary>
        SEARCHES_CMD_IHS_QFII_FLOAT_RATIO = 172,	
		/// <summary>
        /// 机构持股总数（QFII）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_QFII_HOLD_SUM = 173,	
		/// <summary>
        /// 占流通股比例（信托公司）(%)
        /// </summary>
        SEARCHES_CMD_IHS_TRUST_FLOAT_RATIO = 174,	
		/// <summary>
        /// 机构持股总数（信托公司）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_TRUST_HOLD_SUM = 175,	
		/// <summary>
        /// 占流通股比例（保险公司）(%)
        /// </summary>
        SEARCHES_CMD_IHS_INSURANCE_FLOAT_RATIO = 176,	
		/// <summary>
        /// 机构持股总数（保险公司）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_INSURANCE_HOLD_SUM = 177,	
		/// <summary>
        /// 占流通股比例（基金）(%)
        /// </summary>
        SEARCHES_CMD_IHS_FUND_FLOAT_RATIO = 178,		
		/// <summary>
        /// 机构持股总数（基金）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_FUND_HOLD_SUM = 179,	
		/// <summary>
        /// 占流通股比例（证券公司）(%)
        /// </summary>
        SEARCHES_CMD_IHS_BROKER_FLOAT_RATIO = 180,	
		/// <summary>
        /// 机构持股总数（证券公司）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_BROKER_HOLD_SUM = 181,	
		/// <summary>
        /// 占流通股比例（社保）(%)
        /// </summary>
        SEARCHES_CMD_IHS_SECURITY_FLOAT_RATIO = 182,	
		/// <summary>
        /// 机构持股总数（社保）(万股)
        /// </summary>
        SEARCHES_CMD_IHS_SECURITY_HOLD_SUM = 183,

        /// <summary>
        /// 代码
        /// </summary>
        MANAGER_CMD_DTCODE = 10001,

        /// <summary>
        /// 公告日期
        /// </summary>
        MANAGER_CMD_DECLDATE = 10002,

        /// <summary>
        /// 职务
        /// </summary>
        MANAGER_CMD_POST = 10003,

        /// <summary>
        /// 开始日期
        /// </summary>
        MANAGER_CMD_STARTDATE = 10004,

        /// <summary>
        /// 结束日期
        /// </summary>
        MANAGER_CMD_ENDDATE = 10005,

        /// <summary>
        /// 是否在任
        /// </summary>
        MANAGER_CMD_ONDUTY = 10006,

        /// <summary>
        /// 姓名
        /// </summary>
        MANAGER_CMD_NAME = 10007,
        /// <summary>
        /// 曾用名
        /// </summary>
        MANAGER_CMD_OLDNAME = 10008,
        /// <summary>
        /// 性别
        /// </summary>
        MANAGER_CMD_SEX = 10009,
        /// <summary>
        /// 年龄
        /// </summary>
        MANAGER_CMD_AGE = 10010,
        /// <summary>
        /// 出生年
        /// </summary>
        MANAGER_CMD_BIRTHYEAR = 10011,
        /// <summary>
        /// 出生月
        /// </summary>
        MANAGER_CMD_BIRTHMONTH = 10012,
        /// <summary>
        /// 出生日
        /// </summary>
        MANAGER_CMD_BIRTHDATE = 10013,
        /// <summary>
        /// 政治面貌
        /// </summary>
        MANAGER_CMD_POLITICS = 10014,
        /// <summary>
        /// 毕业院校
        /// </summary>
        MANAGER_CMD_COLLEGENAME = 10015,
        /// <summary>
        /// 学历
        /// </summary>
        MANAGER_CMD_EDUCATION = 10016,
        /// <summary>
        /// 专业和职业资格
        /// </summary>
        MANAGER_CMD_PROFCERT = 10017,
        /// <summary>
        /// 工作经历
        /// </summary>
        MANAGER_CMD_WORKEXPE = 10018,
        /// <summary>
        /// 现任单位名称
        /// </summary>
        MANAGER_CMD_ORGCHINAME = 10019,
        /// <summary>
        /// 持股数（万股）
        /// </summary>
        MANAGER_CMD_HOLDSTOCK = 10020,
        /// <summary>
        /// 薪酬（万元）
        /// </summary>
        MANAGER_CMD_SALARY = 10021,

        /// <summary>
        /// 证券代码
        /// </summary>
        BIGTRADE_CMD_DTSECCODE = 11001,
        /// <summary>
        /// 交易日期
        /// </summary>
        BIGTRADE_CMD_TRADE_DATE = 11002,
        /// <summary>
        /// 成交价格
        /// </summary>
        BIGTRADE_CMD_WRT_PRICE = 11003,
        /// <summary>
        /// 成交数量
        /// </summary>
        BIGTRADE_CMD_TRADE_VOL = 11004,
        /// <summary>
        /// 总成交额
        /// </summary>
        BIGTRADE_CMD_TRADE_VAL = 11005,
        /// <summary>
        /// 买方营业部
        /// </summary>
        BIGTRADE_CMD_BUY_BRANCH = 11006,
        /// <summary>
        /// 卖方营业部
        /// </summary>
        BIGTRADE_CMD_SELL_BRANCH = 11007,
        /// <summary>
        /// 证券代码
        /// </summary>
        SHARELIST_CMD_DTSECCODE = 12001,
        /// <summary>
        /// 变动日期
        /// </summary>
        SHARELIST_CMD_LIST_DATE = 12002,
        /// <summary>
        /// 变动股本
        /// </summary>
        SHARELIST_CMD_NEW_FLOAT_NUM = 12003,
        /// <summary>
        /// 流通比例
        /// </summary>
        SHARELIST_CMD_FLOAT_RATE = 12004,
        /// <summary>
        /// 非流通股本
        /// </summary>
        SHARELIST_CMD_NON_FLOAT_NUM = 12005,
        /// <summary>
        /// 股本变化原因
        /// </summary>
        SHARELIST_CMD_STK_ORI_DESC = 12006,
        /// <summary>
        /// 证券代码
        /// </summary>
        PROFITFORE_CMD_DTSECCODE = 13001,
        /// <summary>
        /// 年份
        /// </summary>
        PROFITFORE_CMD_YEAR = 13002,
        /// <summary>
        /// 营业总收入
        /// </summary>
        PROFITFORE_CMD_GROSSREVENUE = 13003,
        /// <summary>
        /// 净利润
        /// </summary>
        PROFITFORE_CMD_NETPROFIT = 13004,
        /// <summary>
        /// 净资产
        /// </summary>
        PROFITFORE_CMD_ROE = 13005,
        /// <summary>
        /// 基本每股收益
        /// </summary>
        PROFITFORE_CMD_EPS = 13006,
        /// <summary>
        /// 每股净资产
        /// </summary>
        PROFITFORE_CMD_BVPS = 13007,
        /// <summary>
        /// 动态市盈率
        /// </summary>
        PROFITFORE_CMD_PE = 13008,

        /// <summary>
        /// 证券代码
        /// </summary>
        ALLOTPUBL_CMD_DTSECCODE = 14001,
        /// <summary>
        /// 增发年度
        /// </summary>
        ALLOTPUBL_CMD_YEAR = 14002,
        /// <summary>
        /// 配股比例
        /// </summary>
        ALLOTPUBL_CMD_ACTALLOTPCT = 14003,
        /// <summary>
        /// 公告日
        /// </summary>
        ALLOTPUBL_CMD_DECLDATE = 14004,
        /// <summary>
        /// 配股价格
        /// </summary>
        ALLOTPUBL_CMD_ALLOTPRICE = 14005,
        /// <summary>
        /// 总计配售数量
        /// </summary>
        ALLOTPUBL_CMD_TTLSHR = 14006,
        /// <summary>
        /// 股权登记日
        /// </summary>
        ALLOTPUBL_CMD_LISTDATE = 14007,

        /// <summary>
        /// 证券代码
        /// </summary>
        MNG_HOLD_CHNG_CMD_DTSECCODE = 15001,
        /// <summary>
        /// 变动日期
        /// </summary>
        MNG_HOLD_CHNG_CMD_CHNGDATE = 15002,
        /// <summary>
        /// 变动人姓名
        /// </summary>
        MNG_HOLD_CHNG_CMD_HOLDER = 15003,
        /// <summary>
        /// 变动数量
        /// </summary>
        MNG_HOLD_CHNG_CMD_CHNGVOL = 15004,
        /// <summary>
        /// 成本均价
        /// </summary>
        MNG_HOLD_CHNG_CMD_CHEGEP = 15005,
        /// <summary>
        /// 变动后持股
        /// </summary>
        MNG_HOLD_CHNG_CMD_ENDVOL = 15006,
        /// <summary>
        /// 变动人姓名
        /// </summary>
        MNG_HOLD_CHNG_CMD_MNGNAME = 15007,
        /// <summary>
        /// 职位
        /// </summary>
        MNG_HOLD_CHNG_CMD_MNGPOST = 15008,
        /// <summary>
        /// 与变动人关系
        /// </summary>
        MNG_HOLD_CHNG_CMD_RELATION = 15009,

        /// <summary>
        /// 证券代码
        /// </summary>
        ADDI_CMD_DTSECCODE = 16001,
        /// <summary>
        /// 公告日期
        /// </summary>
        ADDI_CMD_DECLDATE = 16002,
        /// <summary>
        /// 新股发行价
        /// </summary>
        ADDI_CMD_ISSPRI = 16003,
        /// <summary>
        /// 发行总量
        /// </summary>
        ADDI_CMD_TOTCAP = 16004,
        /// <summary>
        /// 上市日期
        /// </summary>
        ADDI_CMD_LISTDATE = 16005,
        /// <summary>
        /// 参与本次发行家数
        /// </summary>
        ADDI_CMD_FRGPAR = 16006,
        /// <summary>
        /// 最高报价机构
        /// </summary>
        ADDI_CMD_ADDIOBJ = 16007,
        /// <summary>
        /// 网上发行状态
        /// </summary>
        ADDI_CMD_ISOPEN = 16008
    }

}
