/*
 * Turns one security's quote data into display-ready text and numbers for WPF bindings, with most
 * properties raising change notifications through the ViewModelBase Set helper. SetData overloads
 * fill it from different sources: a snapshot SecQuote, a sorted-list NFQuoteSortDesc row, or bare
 * code-and-name records that set identity and blank everything else through SetNullData. The
 * NFQuoteSortDesc overload can first copy its row into Snapshot and run the SecQuote overload,
 * then overwrite the shared fields with its own rules. Throughout, IsQuoteInitTime and a
 * non-normal security status turn zero readings into the "--" placeholder instead of "0". Setting
 * SecCode re-derives MarketNo and StockType from the code's leading digits, so the overloads that
 * copy those two from their source assign them after SecCode so the copied values win.
 */
using LANBENOR.Utility;
using System;
using SecStatusEnum = LANBENOR.Model.E_SEC_STATUS;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// 报价数据类
    /// </summary>
    public class MQuote : ViewModelBase, IStock, IStockRemind
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        /// <summary>
        /// 空数据显示符
        /// </summary>
        public const string NullDisplayString = "--";

        /// <summary>
        /// 操作类型，当前数据是最新实时数据，还是远程查询的历史数据
        /// </summary>
        private ActionType action;

        /// <summary>
        /// 实时数据周期类型，自建数据值范围（-1-17）
        /// </summary>
        E_K_LINE_TYPE lineType;

        /// <summary>
        /// 原始
        /// </summary>
        private SecQuote snapshot;

        /// <summary>
        /// 证券代码(1600105)
        /// </summary>
        private string secCode;

        /// <summary>
        /// 股票代码(600105)
        /// </summary>
        private string stockCode = NullDisplayString;

        /// <summary>
        /// 股票名称
        /// </summary>
        private string stockName = NullDisplayString;

        /// <summary>
        /// 股票类型(101)
        /// </summary>
        private int stockType;

        /// <summary>
        /// 市场编号
        /// </summary>
        private int marketNo = 99;

        /// <summary>
        /// 涨幅
        /// </summary>
        private string changePct = NullDisplayString;

        /// <summary>
        /// 涨跌值
        /// </summary>
        private string change = NullDisplayString;

        /// <summary>
        /// 现价
        /// </summary>
        private string lastPrice = NullDisplayString;

        /// <summary>
        /// 昨收
        /// </summary>
        private string preClosePrice = NullDisplayString;

        /// <summary>
        /// 主买净额
        /// </summary>
        private string mainNetBuy = NullDisplayString;

        /// <summary>
        /// 主买净额(亿)
        /// </summary>
        private string mainNetBuyAmount = NullDisplayString;

        /// <summary>
        /// 主买金额
        /// </summary>
        private string majorBuyAmount = NullDisplayString;

        /// <summary>
        /// 主卖金额
        /// </summary>
        private string majorSellAmount = NullDisplayString;

        /// <summary>
        /// 主力净量
        /// </summary>
        private string mainNetBuyVol = NullDisplayString;

        /// <summary>
        /// 主买量
        /// </summary>
        private string majorBuyVol = NullDisplayString;

        /// <summary>
        /// 主卖量
        /// </summary>
        private string majorSellVol = NullDisplayString;

        /// <summary>
        /// 主买净额比例
        /// </summary>
        private string mainNetBuyPct = NullDisplayString;

        /// <summary>
        /// 5分钟涨幅
        /// </summary>
        private string changePctMin5 = NullDisplayString;

        /// <summary>
        /// 10分钟涨幅
        /// </summary>
        private string changePctMin10 = NullDisplayString;

        /// <summary>
        /// 15分钟涨幅
        /// </summary>
        private string changePctMin15 = NullDisplayString;

        /// <summary>
        /// 换手率
        /// </summary>
        private string turnoverRatio = NullDisplayString;

        /// <summary>
        /// 换手率（真实）
        /// </summary>
        private string turnoverRatioZ = NullDisplayString;

        /// <summary>
        /// 量比
        /// </summary>
        private string volRatio = NullDisplayString;

        /// <summary>
        /// 预约
        /// </summary>
        private string appointment = NullDisplayString;

        /// <summary>
        /// 振幅
        /// </summary>
        private string amplitude = NullDisplayString;

        /// <summary>
        /// 成交量
        /// </summary>
        private string totalVolumn = NullDisplayString;

        /// <summary>
        /// 额
        /// </summary>
        private string totalAmount = NullDisplayString;

        /// <summary>
        /// 市盈率
        /// </summary>
        private string pe = NullDisplayString;

        /// <summary>
        /// 流通股
        /// </summary>
        private string flowEquity = NullDisplayString;

        /// <summary>
        /// 流通市值
        /// </summary>
        private string flowMarketValue = NullDisplayString;

        /// <summary>
        /// 流通市值（真实）
        /// </summary>
        private string flowMarketValueZ = NullDisplayString;

        /// <summary>
        /// 总股本
        /// </summary>
        private string totalEquity = NullDisplayString;

        /// <summary>
        /// 委买数量
        /// </summary>
        private string totalBidVol = NullDisplayString;

        /// <summary>
        /// 委卖数量
        /// </summary>
        private string totalOfferVol = NullDisplayString;

        /// <summary>
        /// 委买金额
        /// </summary>
        private string totalBidMoney = NullDisplayString;

        /// <summary>
        /// 委卖金额
        /// </summary>
        private string totalOfferMoney = NullDisplayString;

        /// <summary>
        /// 总市值
        /// </summary>
        private string totalMarketValue = NullDisplayString;

        /// <summary>
        /// 每股收益
        /// </summary>
        private string perProfit = NullDisplayString;

        /// <summary>
        /// 市净率
        /// </summary>
        private string pB = NullDisplayString;

        /// <summary>
        /// 涨跌家数分布 300001PD19980101110023152;10;10
        /// </summary>
        private string upDownDistribution = NullDisplayString;

        /// <summary>
        /// 涨跌家数分布
        /// </summary>
        private MUpDownControl upDown;

        /// <summary>
        /// 5日涨幅
        /// </summary>
        private string change5Pct = NullDisplayString;

        /// <summary>
        /// 10日涨幅
        /// </summary>
        private string change10Pct = NullDisplayString;

        /// <summary>
        /// 20日涨幅
        /// </summary>
        private string change20Pct = NullDisplayString;

        /// <summary>
        /// 换手额占比
        /// </summary>
        private string amountFlowPct = NullDisplayString;

        /// <summary>
        /// 时间戳
        /// </summary>
        private int timestamp;

        /// <summary>
        /// 备注分析背景颜色
        /// </summary>
        private Brush remindBackground;

        /// <summary>
        /// 是否值得关注
        /// </summary>
        private bool isWorthChanged;

        /// <summary>
        /// 是否是一级融资融券股票
        /// </summary>
        private bool isMarginTrade;

        /// <summary>
        /// 板块类型
        /// </summary>
        private PlateTypeEnum plateType;

        /// <summary>
        /// 上涨个数
        /// </summary>
        private int upNum;

        /// <summary>
        /// 下跌个数
        /// </summary>
        private int downNum;

        /// <summary>
        /// 平个数
        /// </summary>
        private int flatNum;

        /// <summary>
        /// 板块名称
        /// </summary>
        private string plateName = NullDisplayString;

        /// <summary>
        /// 万得板块代码
        /// </summary>
        private string windPlateCode = NullDisplayString;

        /// <summary>
        /// 万得板块名称
        /// </summary>
        private string windPlateName = NullDisplayString;

        /// <summary>
        /// 板块代码
        /// </summary>
        private string plateCode = NullDisplayString;

        /// <summary>
        /// 涨停数
        /// </summary>
        private int upLimitNum;

        /// <summary>
        /// 净买强度
        /// </summary>
        private string netBuyStrength = NullDisplayString;

        /// <summary>
        /// 封板资金
        /// </summary>
        private string sealAmount = NullDisplayString;

        /// <summary>
        /// 封单手比
        /// </summary>
        private string sealVolumeRatio = NullDisplayString;

        /// <summary>
        /// 封单额比
        /// </summary>
        private string sealAmountRatio = NullDisplayString;

        /// <summary>
        /// 涨停价
        /// </summary>
        private float maxLimit;

        /// <summary>
        /// 涨停价
        /// </summary>
        private string maxLimitText;

        /// <summary>
        /// 跌停价
        /// </summary>
        private string minLimitText;

        /// <summary>
        /// 跌停价
        /// </summary>
        private float minLimit;

        /// <summary>
        /// 最新价
        /// </summary>
        private float now;

        /// <summary>
        /// 备注
        /// </summary>
        private string stockNote;

        /// <summary>
        /// 是否显示蓝点备注
        /// </summary>
        private bool isShowBlueDotNote;

        /// <summary>
        /// 备注文本颜色
        /// </summary>
        private string stockNoteForeground = NullDisplayString;

        /// <summary>
        /// 涨跌幅排序
        /// </summary>
        private double changePctSort;

        /// <summary>
        /// 更新市场和商品类型
        /// </summary>
        public void UpdateMarketNoAndStockType()
        {
            // Reads the first two characters of SecCode as MarketNo and the next two as StockType,
            // each only if it parses as an int; e.g. "12345" gives MarketNo 12 and StockType 34. A
            // null code, or one of four characters or fewer, fails the lifted comparison and
            // leaves both values as they were, so MarketNo keeps its initial 99 until something
            // sets it.
            if (this.SecCode?.Length > 4)
            {
                // One out variable serves both parses; a failed TryParse sets it to 0, but the
                // assignment after it is skipped, so that 0 never reaches a property and a pair
                // that won't parse leaves only its own value unchanged.
                int s = 0;
                if (int.TryParse(this.SecCode.Substring(0, 2), out s))
                    this.MarketNo = s;
                if (int.TryParse(this.SecCode.Substring(2, 2), out s))
                    this.StockType = s;
            }
        }

        /// <summary>
        /// 主力冲击类型
        /// </summary>
        private string mTK_Sigle = NullDisplayString;

        /// <summary>
        /// 顶底提示次数
        /// </summary>
        private string mT_Sigle = NullDisplayString;

        /// <summary>
        /// 顶底提示标志
        /// </summary>
        private int mtSingleFlag = 0;

        /// <summary>
        /// 主力冲击标志
        /// </summary>
        private int mtkSingleFlag = 0;

        /// <summary>
        /// 获取数据设置为1
        /// </summary>
        private int pushTag;

        /// <summary>
        /// 逼空
        /// </summary>
        private stLongShortTag shortTag = new stLongShortTag();

        /// <summary>
        /// 多翻空
        /// </summary>
        private stLongShortTag longTag = new stLongShortTag();

        /// <summary>
        /// 超盘机会
        /// </summary>
        private stLongShortTag caopanTag;

        /// <summary>
        /// 是否自选股
        /// </summary>
        private bool isSelfStock = false;

        /// <summary>
        /// 是否自选股使能高亮
        /// </summary>
        private bool isSelfStockEnableHighLight = false;

        /// <summary>
        /// 自选股高亮提醒
        /// </summary>
        private Visibility isSelfStockHighLightVisibility = Visibility.Collapsed;

        /// <summary>
        /// 开盘价
        /// </summary>
        private string open;

        /// <summary>
        /// 最低价
        /// </summary>
        private string low;

        /// <summary>
        /// 最高价
        /// </summary>
        private string high;

        /// <summary>
        /// 超大单净流入额(万元，主动买入)
        /// </summary>
        private string superInAmt;

        /// <summary>
        /// 超大单净流出额(万元，主动卖出)
        /// </summary>
        private string superOutAmt;

        /// <summary>
        /// 大单净流入额(万元，主动买入)
        /// </summary>
        private string bigInAmt;

        /// <summary>
        /// 大单净流出额(万元，主动卖出)
        /// </summary>
        private string bigOutAmt;

        /// <summary>
        /// 中单净流入额(万元，主动买入)
        /// </summary>
        private string midInAmt;

        /// <summary>
        /// 中单净流出额(万元，主动卖出)
        /// </summary>
        private string midOutAmt;

        /// <summary>
        /// 小单净流入额(万元，主动买入)
        /// </summary>
        private string smallInAmt;

        /// <summary>
        /// 小单净流出额(万元，主动卖出)
        /// </summary>
        private string smallOutAmt;

        /// <summary>
        /// 5日均价
        /// </summary>
        private string day5Preclose;

        /// <summary>
        /// 10日均价
        /// </summary>
        private string day10Preclose;

        /// <summary>
        /// 20日均价
        /// </summary>
        private string day20Preclose;

        /// <summary>
        /// 30日均价
        /// </summary>
        private string day30Preclose;

        /// <summary>
        /// 板块信息
        /// </summary>
        private PlateInfo plateInfo;

        /// <summary>
        /// 证劵状态(暂停表示停牌)
        /// </summary>
        private string secStatus;

        /// <summary>
        /// 超大单净流入量(万手，主动买入)
        /// </summary>
        private string superInVol;

        /// <summary>
        /// 超大单净流出量(万手，主动卖出)
        /// </summary>
        private string superOutVol;

        /// <summary>
        /// 大单净流入量(万手，主动买入)
        /// </summary>
        private string bigInVol;

        /// <summary>
        /// 大单净流出量(万手，主动卖出)
        /// </summary>
        private string bigOutVol;

        /// <summary>
        /// 中单净流入量(万手，主动买入)
        /// </summary>
        private string midInVol;

        /// <summary>
        /// 中单净流出量(万手，主动卖出)
        /// </summary>
        private string midOutVol;

        /// <summary>
        /// 小单净流入量(万手，主动买入)
        /// </summary>
        private string smallInVol;

        /// <summary>
        /// 小单净流出量(万手，主动卖出)
        /// </summary>
        private string smallOutVol;

        /// <summary>
        /// 现手
        /// </summary>
        private string nowVolume;

        /// <summary>
        /// 内盘
        /// </summary>
        private string inside;

        /// <summary>
        /// 外盘
        /// </summary>
        private string outside;

        /// <summary>
        /// 涨停原因
        /// </summary>
        private string riseReason;

        /// <summary>
        /// 涨停关键词
        /// </summary>
        private string riseKeyWord;

        /// <summary>
        /// 年涨停数
        /// </summary>
        private string yearUpLimitNum;

        /// <summary>
        /// 涨家数
        /// </summary>
        private string upNumText;

        /// <summary>
        /// 平家数
        /// </summary>
        private string flatNumText;

        /// <summary>
        /// 跌家数
        /// </summary>
        private string downNumText;

        /// <summary>
        /// 当日涨停总数
        /// </summary>
        private string upLimitNumText;

        /// <summary>
        /// 热钱当日净买入(单位：元)
        /// </summary>
        private string hotNetAmt;

        /// <summary>
        /// 5日持续净买入(单位：元)
        /// </summary>
        private string hot5DaysNetAmt;

        /// <summary>
        /// 10日持续净买入(单位：元)
        /// </summary>
        private string hot10DaysNetAmt;

        /// <summary>
        /// 20日持续净买入(单位：元)
        /// </summary>
        private string hot20DaysNetAmt;

        /// <summary>
        /// 当日买入席位个数
        /// </summary>
        private string daysOfBuy;

        /// <summary>
        /// 当日买入金额较前1日增加的席位个数
        /// </summary>
        private string daysOfAmtIncrease;

        /// <summary>
        /// 外资当日净买入(单位：元)
        /// </summary>
        private string foreNetAmt;

        /// <summary>
        /// 外资5日持续净买入(单位：元)
        /// </summary>
        private string fore5DaysNetAmt;

        /// <summary>
        /// 外资10日持续净买入(单位：元)
        /// </summary>
        private string fore10DaysNetAmt;

        /// <summary>
        /// 外资20日持续净买入(单位：元)
        /// </summary>
        private string fore20DaysNetAmt;

        /// <summary>
        /// 热钱净买方向，热钱当日净买入/复权成交额，指标含义解读： 1） >0 热钱净买入 2） <0 热钱净卖出(单位：%)
        /// </summary>
        private string hotMoneyDir;

        /// <summary>
        /// 外资涨家
        /// </summary>
        private int foreUpNum;

        /// <summary>
        /// 外资跌家
        /// </summary>
        private int foreDownNum;

        /// <summary>
        /// 外资平家
        /// </summary>
        private int foreFlatNum;

        /// <summary>
        /// 外资5日涨跌分布
        /// </summary>
        private MUpDownControl fore5DayUpDown;

        /// <summary>
        /// 外资10日涨跌分布
        /// </summary>
        private MUpDownControl fore10DayUpDown;

        /// <summary>
        /// 外资20日涨跌分布
        /// </summary>
        private MUpDownControl fore20DayUpDown;

        /// <summary>
        /// 人均市值
        /// </summary>
        private string lAvgMarketValue;

        /// <summary>
        /// 股东人数
        /// </summary>
        private string lShareholderNum;

        /// <summary>
        /// 领涨个股
        /// </summary>
        private string leaderInfo;

        /// <summary>
        /// Leaves SecCode null, so MarketNo stays at its initial 99 and StockType at 0 until a
        /// SetData call or an explicit assignment.
        /// </summary>
        public MQuote()
        {
        }

        public MQuote(string secCode)
        {
            // Assigns through the SecCode property rather than the field, so the market number and
            // stock type are parsed from the code at construction; passing null leaves them at
            // their initial values.
            this.SecCode = secCode;
        }

        /// <summary>
        /// 由排序行情建一条行情（价格、涨幅等也取自排序行情）
        /// </summary>
        public static MQuote Bulid(NFQuoteSortDesc desc)
        {
            // Runs the NFQuoteSortDesc overload with isSetNullData and isPage both true: every
            // display field is first reset to "--", then the sort row is copied into a fresh
            // Snapshot, formatted by the SecQuote overload, and finally overlaid with the
            // sort-specific fields.
            var quote = new MQuote(desc.sSecCode);
            quote.SetData(desc, true, true);
            return quote;
        }

        public ActionType ActionType
        {
            get { return this.action; }
            set { this.Set(nameof(ActionType), ref this.action, value); }
        }

        public E_K_LINE_TYPE LineType
        {
            get { return this.lineType; }
            set { this.Set(nameof(LineType), ref this.lineType, value); }
        }

        /// <summary>
        /// 所属板块代码（多股同列按它分组）
        /// </summary>
        public string BoardCode { get; set; }

        /// <summary>
        /// Last quote applied. SetData(SecQuote) stores the caller's instance, the code-and-name
        /// overloads replace it with a new minimal SecQuote, and the NFQuoteSortDesc overload
        /// reuses whatever is here, building one only when it is null.
        /// </summary>
        public SecQuote Snapshot
        {
            get { return this.snapshot; }
            set { this.Set(nameof(Snapshot), ref this.snapshot, value); }
        }

        /// <summary>
        /// Written by hand instead of through Set so that MarketNo and StockType are re-derived
        /// from the new code before listeners hear about it.
        /// </summary>
        public string SecCode
        {
            get { return this.secCode; }
            set
            {
                // Assigning the same code again does nothing, so it neither re-parses nor undoes a
                // MarketNo or StockType that was set explicitly afterwards.
                if (value != this.secCode)
                {
                    this.secCode = value;
                    // Runs before the notification, so handlers reacting to SecCode already see
                    // the parsed MarketNo and StockType.
                    this.UpdateMarketNoAndStockType();
                    this.OnPropertyChanged(nameof(SecCode));
                }
            }
        }

        /// <summary>
        /// Not derived from SecCode: the SecQuote, ProSecInfo and NFQuoteSortDesc overloads copy it
        /// from their source, while the history and plate overloads leave it unchanged.
        /// </summary>
        public string StockCode
        {
            get { return this.stockCode; }
            set { this.Set(nameof(StockCode), ref this.stockCode, value); }
        }

        public string StockName
        {
            get { return this.stockName; }
            set { this.Set(nameof(StockName), ref this.stockName, value); }
        }

        /// <summary>
        /// Compared in SetData against INSTRUMENT_CLASS values to decide which fields are shown;
        /// starts at 0 until it is parsed from SecCode or copied from a source.
        /// </summary>
        public int StockType
        {
            get { return this.stockType; }
            set { this.Set(nameof(StockType), ref this.stockType, value); }
        }

        /// <summary>
        /// Starts at 99 and is overwritten both by the SecCode parse and by the SetData overloads,
        /// which take the number from their source object after setting SecCode.
        /// </summary>
        public int MarketNo
        {
            get { return this.marketNo; }
            set { this.Set(nameof(MarketNo), ref this.marketNo, value); }
        }

        /// <summary>
        /// Holds percentage text such as "5.00%" or "--"; SetData(SecQuote) parses it back, minus
        /// the percent sign, into ChangePctSort for numeric sorting.
        /// </summary>
        public string ChangePct
        {
            get { return this.changePct; }
            set { this.Set(nameof(ChangePct), ref this.changePct, value); }
        }

        public string Change
        {
            get { return this.change; }
            set { this.Set(nameof(Change), ref this.change, value); }
        }

        public string LastPrice
        {
            get { return this.lastPrice; }
            set { this.Set(nameof(LastPrice), ref this.lastPrice, value); }
        }

        public string PreClosePrice
        {
            get { return this.preClosePrice; }
            set { this.Set(nameof(PreClosePrice), ref this.preClosePrice, value); }
        }

        public string MainNetBuy
        {
            get { return this.mainNetBuy; }
            set { this.Set(nameof(MainNetBuy), ref this.mainNetBuy, value); }
        }

        public string MainNetBuyAmount
        {
            get { return this.mainNetBuyAmount; }
            set { this.Set(nameof(MainNetBuyAmount), ref this.mainNetBuyAmount, value); }
        }

        public string MajorBuyAmount
        {
            get { return this.majorBuyAmount; }
            set { this.Set(nameof(MajorBuyAmount), ref this.majorBuyAmount, value); }
        }

        public string MajorSellAmount
        {
            get { return this.majorSellAmount; }
            set { this.Set(nameof(MajorSellAmount), ref this.majorSellAmount, value); }
        }

        public string MainNetBuyVol
        {
            get { return this.mainNetBuyVol; }
            set { this.Set(nameof(MainNetBuyVol), ref this.mainNetBuyVol, value); }
        }

        public string MajorBuyVol
        {
            get { return this.majorBuyVol; }
            set { this.Set(nameof(MajorBuyVol), ref this.majorBuyVol, value); }
        }

        public string MajorSellVol
        {
            get { return this.majorSellVol; }
            set { this.Set(nameof(MajorSellVol), ref this.majorSellVol, value); }
        }

        public string MainNetBuyPct
        {
            get { return this.mainNetBuyPct; }
            set { this.Set(nameof(MainNetBuyPct), ref this.mainNetBuyPct, value); }
        }

        public string ChangePctMin5
        {
            get { return this.changePctMin5; }
            set { this.Set(nameof(ChangePctMin5), ref this.changePctMin5, value); }
        }

        public string ChangePctMin10
        {
            get { return this.changePctMin10; }
            set { this.Set(nameof(ChangePctMin10), ref this.changePctMin10, value); }
        }

        public string ChangePctMin15
        {
            get { return this.changePctMin15; }
            set { this.Set(nameof(ChangePctMin15), ref this.changePctMin15, value); }
        }

        public string TurnoverRatio
        {
            get { return this.turnoverRatio; }
            set { this.Set(nameof(TurnoverRatio), ref this.turnoverRatio, value); }
        }

        public string TurnoverRatioZ
        {
            get { return this.turnoverRatioZ; }
            set { this.Set(nameof(TurnoverRatioZ), ref this.turnoverRatioZ, value); }
        }

        public string VolRatio
        {
            get { return this.volRatio; }
            set { this.Set(nameof(VolRatio), ref this.volRatio, value); }
        }

        public string Appointment
        {
            get { return this.appointment; }
            set { this.Set(nameof(Appointment), ref this.appointment, value); }
        }

        public string Amplitude
        {
            get { return this.amplitude; }
            set { this.Set(nameof(Amplitude), ref this.amplitude, value); }
        }

        public string TotalVolumn
        {
            get { return this.totalVolumn; }
            set { this.Set(nameof(TotalVolumn), ref this.totalVolumn, value); }
        }

        public string TotalAmount
        {
            get { return this.totalAmount; }
            set { this.Set(nameof(TotalAmount), ref this.totalAmount, value); }
        }

        public string PE
        {
            get { return this.pe; }
            set { this.Set(nameof(PE), ref this.pe, value); }
        }

        public string FlowEquity
        {
            get { return this.flowEquity; }
            set { this.Set(nameof(FlowEquity), ref this.flowEquity, value); }
        }

        public string FlowMarketValue
        {
            get { return this.flowMarketValue; }
            set { this.Set(nameof(FlowMarketValue), ref this.flowMarketValue, value); }
        }

        public string FlowMarketValueZ
        {
            get { return this.flowMarketValueZ; }
            set { this.Set(nameof(FlowMarketValueZ), ref this.flowMarketValueZ, value); }
        }

        public string TotalEquity
        {
            get { return this.totalEquity; }
            set { this.Set(nameof(TotalEquity), ref this.totalEquity, value); }
        }

        public string TotalBidVol
        {
            get { return this.totalBidVol; }
            set { this.Set(nameof(TotalBidVol), ref this.totalBidVol, value); }
        }

        public string TotalOfferVol
        {
            get { return this.totalOfferVol; }
            set { this.Set(nameof(TotalOfferVol), ref this.totalOfferVol, value); }
        }

        public string TotalBidMoney
        {
            get { return this.totalBidMoney; }
            set { this.Set(nameof(TotalBidMoney), ref this.totalBidMoney, value); }
        }

        public string TotalOfferMoney
        {
            get { return this.totalOfferMoney; }
            set { this.Set(nameof(TotalOfferMoney), ref this.totalOfferMoney, value); }
        }

        public string TotalMarketValue
        {
            get { return this.totalMarketValue; }
            set { this.Set(nameof(TotalMarketValue), ref this.totalMarketValue, value); }
        }

        public string PerProfit
        {
            get { return this.perProfit; }
            set { this.Set(nameof(PerProfit), ref this.perProfit, value); }
        }

        public string PB
        {
            get { return this.pB; }
            set { this.Set(nameof(PB), ref this.pB, value); }
        }

        /// <summary>
        /// Every assignment to this property sets "--"; the up/flat/down split itself is carried by
        /// UpDown.
        /// </summary>
        public string UpDownDistribution
        {
            get { return this.upDownDistribution; }
            set { this.Set(nameof(UpDownDistribution), ref this.upDownDistribution, value); }
        }

        /// <summary>
        /// Chart data for the up/flat/down split, built by SetData(SecQuote) only when the three
        /// counts add up to more than zero; otherwise the previous chart stays in place, and
        /// SetNullData does not clear it.
        /// </summary>
        public MUpDownControl UpDown
        {
            get { return this.upDown; }
            set { this.Set(nameof(UpDown), ref this.upDown, value); }
        }

        public string Change5Pct
        {
            get { return this.change5Pct; }
            set { this.Set(nameof(Change5Pct), ref this.change5Pct, value); }
        }

        public string Change10Pct
        {
            get { return this.change10Pct; }
            set { this.Set(nameof(Change10Pct), ref this.change10Pct, value); }
        }

        public string Change20Pct
        {
            get { return this.change20Pct; }
            set { this.Set(nameof(Change20Pct), ref this.change20Pct, value); }
        }

        public string AmountFlowPct
        {
            get { return this.amountFlowPct; }
            set { this.Set(nameof(AmountFlowPct), ref this.amountFlowPct, value); }
        }

        public int Timestamp
        {
            get { return this.timestamp; }
            set { this.Set(nameof(Timestamp), ref this.timestamp, value); }
        }

        public Brush RemindBackground
        {
            get { return this.remindBackground; }
            set { this.Set(nameof(RemindBackground), ref this.remindBackground, value); }
        }

        public bool IsWorthChanged
        {
            get { return this.isWorthChanged; }
            set { this.Set(nameof(IsWorthChanged), ref this.isWorthChanged, value); }
        }

        public bool IsMarginTrade
        {
            get { return this.isMarginTrade; }
            set { this.Set(nameof(IsMarginTrade), ref this.isMarginTrade, value); }
        }

        public PlateTypeEnum PlateType
        {
            get { return this.plateType; }
            set { this.Set(nameof(PlateType), ref this.plateType, value); }
        }

        public int UpNum
        {
            get { return this.upNum; }
            set { this.Set(nameof(UpNum), ref this.upNum, value); }
        }

        public int DownNum
        {
            get { return this.downNum; }
            set { this.Set(nameof(DownNum), ref this.downNum, value); }
        }

        public int FlatNum
        {
            get { return this.flatNum; }
            set { this.Set(nameof(FlatNum), ref this.flatNum, value); }
        }

        public string PlateName
        {
            get { return this.plateName; }
            set { this.Set(nameof(PlateName), ref this.plateName, value); }
        }

        public string WindPlateCode
        {
            get { return this.windPlateCode; }
            set { this.Set(nameof(WindPlateCode), ref this.windPlateCode, value); }
        }

        public string WindPlateName
        {
            get { return this.windPlateName; }
            set { this.Set(nameof(WindPlateName), ref this.windPlateName, value); }
        }

        public string PlateCode
        {
            get { return this.plateCode; }
            set { this.Set(nameof(PlateCode), ref this.plateCode, value); }
        }

        /// <summary>
        /// Integer count backed by upLimitNum; the text shown in lists is the separate sUpLimitNum,
        /// which SetData fills only for block and index types.
        /// </summary>
        public int iUpLimitNum
        {
            get { return this.upLimitNum; }
            set { this.Set(nameof(iUpLimitNum), ref this.upLimitNum, value); }
        }

        public string NetBuyStrength
        {
            get { return this.netBuyStrength; }
            set { this.Set(nameof(NetBuyStrength), ref this.netBuyStrength, value); }
        }

        public string SealAmount
        {
            get { return this.sealAmount; }
            set { this.Set(nameof(SealAmount), ref this.sealAmount, value); }
        }

        public string SealVolumeRatio
        {
            get { return this.sealVolumeRatio; }
            set { this.Set(nameof(SealVolumeRatio), ref this.sealVolumeRatio, value); }
        }

        public string SealAmountRatio
        {
            get { return this.sealAmountRatio; }
            set { this.Set(nameof(SealAmountRatio), ref this.sealAmountRatio, value); }
        }

        /// <summary>
        /// Numeric limit prices set by the NFQuoteSortDesc overload; the self-stock highlight
        /// compares the current price against these, and sMaxLimit and sMinLimit are formatted from
        /// them in that overload.
        /// </summary>
        public float MaxLimit
        {
            get { return this.maxLimit; }
            set { this.Set(nameof(MaxLimit), ref this.maxLimit, value); }
        }

        /// <summary>
        /// Text form of the limit-up price; both SetData(SecQuote) and SetData(NFQuoteSortDesc)
        /// fill it with float.ToString() for StockA and StockIndex types and "--" otherwise.
        /// </summary>
        public string sMaxLimit
        {
            get { return this.maxLimitText; }
            set { this.Set(nameof(sMaxLimit), ref this.maxLimitText, value); }
        }

        public string sMinLimit
        {
            get { return this.minLimitText; }
            set { this.Set(nameof(sMinLimit), ref this.minLimitText, value); }
        }

        public float MinLimit
        {
            get { return this.minLimit; }
            set { this.Set(nameof(MinLimit), ref this.minLimit, value); }
        }

        /// <summary>
        /// Plain assignment with no change notification, unlike the neighbouring properties, so
        /// bindings won't refresh when only Now changes.
        /// </summary>
        public float Now
        {
            get { return this.now; }
            set { this.now = value; }
        }

        public string StockNote
        {
            get { return this.stockNote; }
            set { this.Set(nameof(StockNote), ref this.stockNote, value); }
        }

        public bool IsShowBlueDotNote
        {
            get { return this.isShowBlueDotNote; }
            set { this.Set(nameof(IsShowBlueDotNote), ref this.isShowBlueDotNote, value); }
        }

        public string StockNoteForeground
        {
            get { return this.stockNoteForeground; }
            set { this.Set(nameof(StockNoteForeground), ref this.stockNoteForeground, value); }
        }

        /// <summary>
        /// Numeric mirror of ChangePct, updated only when that text parses as a number; SetNullData
        /// does not reset it, so a "--" leaves the previous sort value.
        /// </summary>
        public double ChangePctSort
        {
            get { return this.changePctSort; }
            set { this.Set(nameof(ChangePctSort), ref this.changePctSort, value); }
        }

        /// <summary>
        /// Text decoded from the iMTKSingle flags by GetMTKSingle and the Fold extension, or "--"
        /// when no flag bit in range is set.
        /// </summary>
        public string MTK_Single
        {
            get { return this.mTK_Sigle; }
            set { this.Set(nameof(MTK_Single), ref this.mTK_Sigle, value); }
        }

        /// <summary>
        /// Text decoded from the iMTSingle flags: the matched names joined by commas, "高位" when all
        /// three bits are set, or "--" when none are.
        /// </summary>
        public string MT_Single
        {
            get { return this.mT_Sigle; }
            set { this.Set(nameof(MT_Single), ref this.mT_Sigle, value); }
        }

        /// <summary>
        /// Raw flag value stored without notification; only the decoded MT_Single text raises
        /// PropertyChanged.
        /// </summary>
        public int iMTSingle
        {
            get { return this.mtSingleFlag; }
            set { this.mtSingleFlag = value; }
        }

        /// <summary>
        /// Raw flag behind MTK_Single, also stored without notification.
        /// </summary>
        public int iMTKSingle
        {
            get { return this.mtkSingleFlag; }
            set { this.mtkSingleFlag = value; }
        }

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged, so setting
        /// the same tag again still reaches listeners.
        /// </summary>
        public int PushTag
        {
            get { return this.pushTag; }
            set
            {
                this.pushTag = value;
                this.OnPropertyChanged(nameof(PushTag));
            }
        }

        /// <summary>
        /// Starts as a new stLongShortTag instance, so the first incoming value is compared against
        /// that instance rather than against null.
        /// </summary>
        public stLongShortTag stShort
        {
            get { return this.shortTag; }
            set
            {
                // A non-null value whose CompareTo against the current tag returns 1 is ignored
                // with no notification; any other result, and any null, replaces the tag. Which
                // tags win depends entirely on stLongShortTag.CompareTo.
                if (value != null && value.CompareTo(this.shortTag) == 1)
                    return;
                this.shortTag = value;
                this.OnPropertyChanged(nameof(stShort));
            }
        }

        /// <summary>
        /// Same acceptance rule as stShort, applied against the current long tag.
        /// </summary>
        public stLongShortTag stLong
        {
            get { return this.longTag; }
            set
            {
                if (value != null && value.CompareTo(this.longTag) == 1)
                    return;
                this.longTag = value;
                this.OnPropertyChanged(nameof(stLong));
            }
        }

        /// <summary>
        /// Unlike the other two tags this one starts null, so the first non-null value's CompareTo
        /// receives null as its argument.
        /// </summary>
        public stLongShortTag stCaopan
        {
            get { return this.caopanTag; }
            set
            {
                if (value != null && value.CompareTo(this.caopanTag) == 1)
                    return;
                this.caopanTag = value;
                this.OnPropertyChanged(nameof(stCaopan));
            }
        }

        public bool IsSelfStock
        {
            get { return this.isSelfStock; }
            set { this.Set(nameof(IsSelfStock), ref this.isSelfStock, value); }
        }

        /// <summary>
        /// Together with IsSelfStock this gates the limit-price highlight; both must be true when
        /// the NFQuoteSortDesc overload runs, or IsSelfStockHighLightVisibility is set to
        /// Collapsed.
        /// </summary>
        public bool IsSelfStockEnableHighLight
        {
            get { return this.isSelfStockEnableHighLight; }
            set { this.Set(nameof(IsSelfStockEnableHighLight), ref this.isSelfStockEnableHighLight, value); }
        }

        /// <summary>
        /// Starts Collapsed and changes only when the NFQuoteSortDesc overload runs; SetNullData
        /// leaves it alone.
        /// </summary>
        public Visibility IsSelfStockHighLightVisibility
        {
            get { return this.isSelfStockHighLightVisibility; }
            set { this.Set(nameof(IsSelfStockHighLightVisibility), ref this.isSelfStockHighLightVisibility, value); }
        }

        public string sOpen
        {
            get { return this.open; }
            set { this.Set(nameof(sOpen), ref this.open, value); }
        }

        public string sLow
        {
            get { return this.low; }
            set { this.Set(nameof(sLow), ref this.low, value); }
        }

        public string sHigh
        {
            get { return this.high; }
            set { this.Set(nameof(sHigh), ref this.high, value); }
        }

        public string sSuperInAmt
        {
            get { return this.superInAmt; }
            set { this.Set(nameof(sSuperInAmt), ref this.superInAmt, value); }
        }

        public string sSuperOutAmt
        {
            get { return this.superOutAmt; }
            set { this.Set(nameof(sSuperOutAmt), ref this.superOutAmt, value); }
        }

        public string sBigInAmt
        {
            get { return this.bigInAmt; }
            set { this.Set(nameof(sBigInAmt), ref this.bigInAmt, value); }
        }

        public string sBigOutAmt
        {
            get { return this.bigOutAmt; }
            set { this.Set(nameof(sBigOutAmt), ref this.bigOutAmt, value); }
        }

        public string sMidInAmt
        {
            get { return this.midInAmt; }
            set { this.Set(nameof(sMidInAmt), ref this.midInAmt, value); }
        }

        public string sMidOutAmt
        {
            get { return this.midOutAmt; }
            set { this.Set(nameof(sMidOutAmt), ref this.midOutAmt, value); }
        }

        public string sSmallInAmt
        {
            get { return this.smallInAmt; }
            set { this.Set(nameof(sSmallInAmt), ref this.smallInAmt, value); }
        }

        public string sSmallOutAmt
        {
            get { return this.smallOutAmt; }
            set { this.Set(nameof(sSmallOutAmt), ref this.smallOutAmt, value); }
        }

        public string sDay5Preclose
        {
            get { return this.day5Preclose; }
            set { this.Set(nameof(sDay5Preclose), ref this.day5Preclose, value); }
        }

        public string sDay10Preclose
        {
            get { return this.day10Preclose; }
            set { this.Set(nameof(sDay10Preclose), ref this.day10Preclose, value); }
        }

        public string sDay20Preclose
        {
            get { return this.day20Preclose; }
            set { this.Set(nameof(sDay20Preclose), ref this.day20Preclose, value); }
        }

        public string sDay30Preclose
        {
            get { return this.day30Preclose; }
            set { this.Set(nameof(sDay30Preclose), ref this.day30Preclose, value); }
        }

        public PlateInfo stPlateInfo
        {
            get { return this.plateInfo; }
            set { this.Set(nameof(stPlateInfo), ref this.plateInfo, value); }
        }

        /// <summary>
        /// Filled by the NFQuoteSortDesc overload from the row's eSecStatus: "正常" for the normal
        /// status and "暂停" for any other.
        /// </summary>
        public string sSecStatus
        {
            get { return this.secStatus; }
            set { this.Set(nameof(sSecStatus), ref this.secStatus, value); }
        }

        public string sSuperInVol
        {
            get { return this.superInVol; }
            set { this.Set(nameof(sSuperInVol), ref this.superInVol, value); }
        }

        public string sSuperOutVol
        {
            get { return this.superOutVol; }
            set { this.Set(nameof(sSuperOutVol), ref this.superOutVol, value); }
        }

        public string sBigInVol
        {
            get { return this.bigInVol; }
            set { this.Set(nameof(sBigInVol), ref this.bigInVol, value); }
        }

        public string sBigOutVol
        {
            get { return this.bigOutVol; }
            set { this.Set(nameof(sBigOutVol), ref this.bigOutVol, value); }
        }

        public string sMidInVol
        {
            get { return this.midInVol; }
            set { this.Set(nameof(sMidInVol), ref this.midInVol, value); }
        }

        public string sMidOutVol
        {
            get { return this.midOutVol; }
            set { this.Set(nameof(sMidOutVol), ref this.midOutVol, value); }
        }

        public string sSmallInVol
        {
            get { return this.smallInVol; }
            set { this.Set(nameof(sSmallInVol), ref this.smallInVol, value); }
        }

        public string sSmallOutVol
        {
            get { return this.smallOutVol; }
            set { this.Set(nameof(sSmallOutVol), ref this.smallOutVol, value); }
        }

        public string sNowVolume
        {
            get { return this.nowVolume; }
            set { this.Set(nameof(sNowVolume), ref this.nowVolume, value); }
        }

        public string sInside
        {
            get { return this.inside; }
            set { this.Set(nameof(sInside), ref this.inside, value); }
        }

        public string sOutside
        {
            get { return this.outside; }
            set { this.Set(nameof(sOutside), ref this.outside, value); }
        }

        public string sRiseReason
        {
            get { return this.riseReason; }
            set { this.Set(nameof(sRiseReason), ref this.riseReason, value); }
        }

        public string sRiseKeyWord
        {
            get { return this.riseKeyWord; }
            set { this.Set(nameof(sRiseKeyWord), ref this.riseKeyWord, value); }
        }

        public string sYearUpLimitNum
        {
            get { return this.yearUpLimitNum; }
            set { this.Set(nameof(sYearUpLimitNum), ref this.yearUpLimitNum, value); }
        }

        public string sUpNum
        {
            get { return this.upNumText; }
            set { this.Set(nameof(sUpNum), ref this.upNumText, value); }
        }

        public string sFlatNum
        {
            get { return this.flatNumText; }
            set { this.Set(nameof(sFlatNum), ref this.flatNumText, value); }
        }

        public string sDownNum
        {
            get { return this.downNumText; }
            set { this.Set(nameof(sDownNum), ref this.downNumText, value); }
        }

        public string sUpLimitNum
        {
            get { return this.upLimitNumText; }
            set { this.Set(nameof(sUpLimitNum), ref this.upLimitNumText, value); }
        }

        public string Hot_NetAmt
        {
            get { return this.hotNetAmt; }
            set { this.Set(nameof(Hot_NetAmt), ref this.hotNetAmt, value); }
        }

        public string Hot_5DaysNetAmt
        {
            get { return this.hot5DaysNetAmt; }
            set { this.Set(nameof(Hot_5DaysNetAmt), ref this.hot5DaysNetAmt, value); }
        }

        public string Hot_10DaysNetAmt
        {
            get { return this.hot10DaysNetAmt; }
            set { this.Set(nameof(Hot_10DaysNetAmt), ref this.hot10DaysNetAmt, value); }
        }

        public string Hot_20DaysNetAmt
        {
            get { return this.hot20DaysNetAmt; }
            set { this.Set(nameof(Hot_20DaysNetAmt), ref this.hot20DaysNetAmt, value); }
        }

        public string iDaysOfBuy
        {
            get { return this.daysOfBuy; }
            set { this.Set(nameof(iDaysOfBuy), ref this.daysOfBuy, value); }
        }

        public string iDaysOfAmtIncrease
        {
            get { return this.daysOfAmtIncrease; }
            set { this.Set(nameof(iDaysOfAmtIncrease), ref this.daysOfAmtIncrease, value); }
        }

        public string Fore_NetAmt
        {
            get { return this.foreNetAmt; }
            set { this.Set(nameof(Fore_NetAmt), ref this.foreNetAmt, value); }
        }

        public string Fore_5DaysNetAmt
        {
            get { return this.fore5DaysNetAmt; }
            set { this.Set(nameof(Fore_5DaysNetAmt), ref this.fore5DaysNetAmt, value); }
        }

        public string Fore_10DaysNetAmt
        {
            get { return this.fore10DaysNetAmt; }
            set { this.Set(nameof(Fore_10DaysNetAmt), ref this.fore10DaysNetAmt, value); }
        }

        public string Fore_20DaysNetAmt
        {
            get { return this.fore20DaysNetAmt; }
            set { this.Set(nameof(Fore_20DaysNetAmt), ref this.fore20DaysNetAmt, value); }
        }

        /// <summary>
        /// Hot-money direction rounded to two places, or "--" when that data is missing, the quote
        /// is in its initial period, or the security is not trading normally.
        /// </summary>
        public string fHotMoneyDir
        {
            get { return this.hotMoneyDir; }
            set { this.Set(nameof(fHotMoneyDir), ref this.hotMoneyDir, value); }
        }

        public int ForeUpNum
        {
            get { return this.foreUpNum; }
            set { this.Set(nameof(ForeUpNum), ref this.foreUpNum, value); }
        }

        public int ForeDownNum
        {
            get { return this.foreDownNum; }
            set { this.Set(nameof(ForeDownNum), ref this.foreDownNum, value); }
        }

        public int ForeFlatNum
        {
            get { return this.foreFlatNum; }
            set { this.Set(nameof(ForeFlatNum), ref this.foreFlatNum, value); }
        }

        /// <summary>
        /// Built by SetChangeStatField; unlike UpDown, these are set to null when no counts are
        /// available, so the old chart is not kept.
        /// </summary>
        public MUpDownControl Fore5DayUpDown
        {
            get { return this.fore5DayUpDown; }
            set { this.Set(nameof(Fore5DayUpDown), ref this.fore5DayUpDown, value); }
        }

        public MUpDownControl Fore10DayUpDown
        {
            get { return this.fore10DayUpDown; }
            set { this.Set(nameof(Fore10DayUpDown), ref this.fore10DayUpDown, value); }
        }

        public MUpDownControl Fore20DayUpDown
        {
            get { return this.fore20DayUpDown; }
            set { this.Set(nameof(Fore20DayUpDown), ref this.fore20DayUpDown, value); }
        }

        public string LAvgMarketValue
        {
            get { return this.lAvgMarketValue; }
            set { this.Set(nameof(LAvgMarketValue), ref this.lAvgMarketValue, value); }
        }

        public string LShareholderNum
        {
            get { return this.lShareholderNum; }
            set { this.Set(nameof(LShareholderNum), ref this.lShareholderNum, value); }
        }

        /// <summary>
        /// Chosen by the blockType argument of the NFQuoteSortDesc overload between two leader
        /// texts of the row.
        /// </summary>
        public string LeaderInfo
        {
            get { return this.leaderInfo; }
            set { this.Set(nameof(LeaderInfo), ref this.leaderInfo, value); }
        }

        /// <summary>
        /// 是否是初始时间段的报价数据
        /// </summary>
        public bool IsQuoteInitTime { get; set; }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="quote"></param>
        /// <param name="isQuoteInitTime">是否是初始时间段的报价数据</param>
        public void SetData(SecQuote quote, bool isQuoteInitTime = false)
        {
            // Formats a SecQuote into the display strings. The flag passed here is remembered in
            // IsQuoteInitTime, which the NFQuoteSortDesc overload and SetChangeStatField read
            // later; when that overload calls this one, it passes the stored value back in, so the
            // flag keeps the value last set by an outside caller.
            this.IsQuoteInitTime = isQuoteInitTime;
            // Stores the caller's instance, not a copy, so later changes the caller makes to it
            // are visible through Snapshot.
            this.Snapshot = quote;

            // Builds a fixed-point format from the price precision: iTpFlag 2 gives "F2", so 10.5
            // prints as "10.50". Math.Round further down needs iTpFlag between 0 and 15 or it
            // throws.
            string floatFormat = ($"F{quote.iTpFlag}");
            // SecCode is set first and MarketNo and StockType copied from the quote afterwards, so
            // the explicit values replace whatever the SecCode setter parsed from the code.
            this.SecCode = quote.sDtSecCode;
            this.StockCode = quote.StockCode;
            this.StockName = quote.sSecName;
            this.MarketNo = (int)quote.MarketNo;
            this.StockType = (int)quote.StockType;

            // Shown when there is a price and either live normal trading or a move from the close;
            // otherwise "--". Both prices are rounded away from zero to the precision before
            // subtracting, e.g. fNow 10.125 and fClose 10 at precision 2 give 10.13 - 10.00,
            // printed "0.13".
            this.Change = quote.fNow != 0f && ((!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || (quote.fNow - quote.fClose != 0f)) ? (Math.Round(quote.fNow, quote.iTpFlag, MidpointRounding.AwayFromZero) - Math.Round(quote.fClose, quote.iTpFlag, MidpointRounding.AwayFromZero)).ToString(floatFormat) : NullDisplayString; // 格式化显示：涨跌值

            // Uses the same show/hide rule as Change, and a zero close also shows "--". The
            // percentage is always printed with two decimals whatever iTpFlag is.
            this.ChangePct = quote.fNow != 0f && quote.fClose != 0f && ((!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || (quote.fNow - quote.fClose != 0f)) ? Math.Round((quote.fNow - quote.fClose) / quote.fClose * 100, quote.iTpFlag).ToString("#0.00") + "%" : NullDisplayString; // 格式化显示：涨幅

            // Formatted in every case, even when fNow is zero, and rounded with the default
            // midpoint rule rather than the AwayFromZero rule used for Change.
            this.LastPrice = Math.Round(quote.fNow, quote.iTpFlag).ToString(floatFormat); // 格式化现价
            // During the initial period or a suspension a zero close shows "--"; in normal live
            // trading any value, zero included, is printed with the price format, which does its
            // own rounding.
            this.PreClosePrice = (!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fClose != 0 ? quote.fClose.ToString(floatFormat) : NullDisplayString; // 昨日收盘
            // The source ratio is a fraction: 0.0345 becomes "3.45%". Same show/hide rule as the
            // previous close.
            this.TurnoverRatio = (!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fFhsl != 0 ? Math.Round(quote.fFhsl * 100, 2).ToString("#0.00") + "%" : NullDisplayString; // 换手率
            // Same show/hide rule again, rounded to two decimals with no percent sign.
            this.VolRatio = (!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fVolumeRatio != 0 ? Math.Round(quote.fVolumeRatio, 2).ToString("#0.00") : "--"; // 量比
            // Price range over the close: fMax 11, fMin 10 and fClose 10 give "10.00%". A zero
            // close shows "--" in every state so the division never runs by zero; a zero range
            // shows "--" only in the initial period or a suspension.
            this.Amplitude = (quote.fClose == 0 || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && (quote.fMax - quote.fMin) == 0)) ? "--" : ((quote.fMax - quote.fMin) / quote.fClose * 100).ToString("#0.00") + "%"; //振幅

            // 数值显示为0时显示“--”
            this.TotalVolumn = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.lVolume == 0 ? NullDisplayString : quote.lVolume.ConvertToChineseUnitNumber(); // 总量
            // Like the total volume above, a zero amount becomes "--" only in the initial period
            // or a suspension; in live normal trading a zero goes through
            // ConvertToChineseUnitNumber and is shown.
            this.TotalAmount = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fAmout == 0 ? NullDisplayString : quote.fAmout.ConvertToChineseUnitNumber(); // 额
            this.PE = (!isQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fSyl != 0 ? Math.Round(quote.fSyl, 2).ToString("#0.00") : "--"; // 市盈率
            // Market values follow the same zero rule as the amount.
            this.FlowMarketValue = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fCirculationmarketvalue == 0 ? NullDisplayString : quote.fCirculationmarketvalue.ConvertToChineseUnitNumber(); // 流通市值
            // The turnover-amount share that follows divides fAmout by the circulating market
            // value, so a zero market value gives "--" in every state; e.g. 5e7 over 1e9 gives
            // "5.00%".
            this.TotalMarketValue = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fTotalmarketvalue == 0 ? NullDisplayString : quote.fTotalmarketvalue.ConvertToChineseUnitNumber(); // 总市值

            // 换手额占比
            this.AmountFlowPct = quote.fCirculationmarketvalue == 0 ||
                ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fAmout == 0) ? NullDisplayString : Math.Round(quote.fAmout / quote.fCirculationmarketvalue * 100, 2).ToString("#0.00") + "%";

            #region 多屏显示扩展数据
            // Minute change speeds come from stOtherData as fractions. Missing stOtherData gives
            // "--", and during the initial period or a suspension so do the values 0 and -1;
            // otherwise the value is scaled, e.g. 0.012 becomes "1.20%". The 10- and 15-minute
            // fields repeat this rule.
            this.ChangePctMin5 = (quote.stOtherData == null || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fFiveMinChangeSpeed == 0) || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fFiveMinChangeSpeed == -1))
                ? NullDisplayString
                : Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2).ToString("#0.00") + "%";
            this.ChangePctMin10 = (quote.stOtherData == null || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fTenMinChangeSpeed == 0) || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fTenMinChangeSpeed == -1))
                ? NullDisplayString
                : Math.Round(quote.stOtherData.fTenMinChangeSpeed * 100, 2).ToString("#0.00") + "%";
            this.ChangePctMin15 = (quote.stOtherData == null || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fFifteenMinChangeSpeed == 0) || ((isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stOtherData.fFifteenMinChangeSpeed == -1))
                ? NullDisplayString : 
                Math.Round(quote.stOtherData.fFifteenMinChangeSpeed * 100, 2).ToString("#0.00") + "%";
            // Change against the 5-day reference price: fNow 11 and fDay5Preclose 10 give
            // "10.00%". Missing stOtherData, a zero price or a zero reference gives "--"; an
            // unchanged price gives "--" only in the initial period, whatever the security status.
            this.Change5Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || (isQuoteInitTime && quote.fNow - quote.stOtherData.fDay5Preclose == 0)
                ? NullDisplayString
                : Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, quote.iTpFlag).ToString("#0.00") + "%";
            // The 10- and 20-day fields repeat the same rules, each against its own reference
            // price.
            this.Change10Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || (isQuoteInitTime && quote.fNow - quote.stOtherData.fDay10Preclose == 0)
                ? NullDisplayString
                : Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, quote.iTpFlag).ToString("#0.00") + "%";
            this.Change20Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || (isQuoteInitTime && quote.fNow - quote.stOtherData.fDay20Preclose == 0)
                ? NullDisplayString
                : Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, quote.iTpFlag).ToString("#0.00") + "%";
            // Checks only the initial-period flag and not the security status, so a suspended
            // security outside the initial period still shows its PB, zero included.
            this.PB = !isQuoteInitTime || quote.fSjl != 0 ? Math.Round(quote.fSjl, 2).ToString("#0.00") : NullDisplayString; // 市净率
            // Raw integer text with no unit conversion, or "--" when stOtherData is missing or the
            // count is zero.
            this.TotalEquity = quote.stOtherData == null || quote.stOtherData.lTotalShares == 0 ? NullDisplayString : $"{quote.stOtherData.lTotalShares}"; // 总股本
            // Counts are stored as integers and feed the chart and the s-prefixed count texts
            // below; FlatNum falls back to 0 when stOtherData is missing.
            this.UpNum = quote.iUpnum;
            this.DownNum = quote.iDownnum;
            this.FlatNum = quote.stOtherData?.iFlatNum ?? 0;
            // Interpolating a null produced by ?. yields an empty string, so without stOtherData
            // these four show blank text rather than "--".
            this.TotalBidVol = $"{quote.stOtherData?.lTotalBidVol}";
            this.TotalOfferVol = $"{quote.stOtherData?.lTotalOfferVol}";
            this.TotalBidMoney = $"{quote.stOtherData?.fTotalBidMoney}";
            this.TotalOfferMoney = $"{quote.stOtherData?.fTotalOfferMoney}";

            // A SecQuote carries nothing for these three, so each call resets them to "--".
            this.MainNetBuyPct = NullDisplayString;         // 无数据
            this.FlowEquity = NullDisplayString;            // 前端没有数据，只有迷你行情界面有
            this.PerProfit = NullDisplayString;             // 前端没有数据，只有迷你行情界面有

            this.MainNetBuyAmount = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MainNetBuyAmount == "//" ? NullDisplayString : this.MainNetBuyAmount;
            this.MajorBuyAmount = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MajorBuyAmount == "//" ? NullDisplayString : this.MajorBuyAmount;
            this.MajorSellAmount = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MajorSellAmount == "//" ? NullDisplayString : this.MajorSellAmount;
            this.MainNetBuyVol = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MainNetBuyVol == "//" ? NullDisplayString : this.MainNetBuyVol;
            this.MajorBuyVol = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MajorBuyVol == "//" ? NullDisplayString : this.MajorBuyVol;
            this.MajorSellVol = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.MajorSellVol == "//" ? NullDisplayString : this.MajorSellVol;
            this.SealAmountRatio = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.SealAmountRatio == NullDisplayString ? NullDisplayString : this.SealAmountRatio;
            this.SealVolumeRatio = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.SealVolumeRatio == NullDisplayString ? NullDisplayString : this.SealVolumeRatio;
            this.SealAmount = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && this.SealAmount == NullDisplayString ? NullDisplayString : this.SealAmount;

            #endregion

            this.UpDownDistribution = NullDisplayString;
            // The sum is a double so the divisions below are floating-point; with int arithmetic
            // each share would truncate to 0.
            double totalNum = this.UpNum + this.DownNum + this.FlatNum;
            // Shares are listed up, flat, down, each rounded to three places: 6 up, 1 flat and 3
            // down give 0.6, 0.1 and 0.3. With a zero total nothing is built and UpDown keeps its
            // previous chart.
            if (totalNum > 0)
            {
                var data = new List<SectionLineChartModel>
                {
                    new SectionLineChartModel { BrushType = 1, NumPercent = Math.Round(this.UpNum / totalNum, 3) },
                    new SectionLineChartModel { BrushType = 3, NumPercent = Math.Round(this.FlatNum / totalNum, 3) },
                    new SectionLineChartModel { BrushType = 2, NumPercent = Math.Round(this.DownNum / totalNum, 3) },
                };
                this.UpDown = new MUpDownControl
                {
                    Height = 20,
                    Width = 0,
                    Values = data,
                };
            }

            // Recovers a sortable number from the text just built: "5.00%" trims to "5.00" and
            // parses to 5. When ChangePct is "--" the parse fails and ChangePctSort keeps its
            // previous value.
            if (double.TryParse(ChangePct.Trim('%'), out double changePct))
                ChangePctSort = changePct;

            // Count texts are filled only for block and index types; every other StockType shows
            // "--". StockType here is the value just copied from the quote.
            this.sUpNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                        && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                        NullDisplayString : quote.iUpnum.ToString();

            this.sDownNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString : quote.iDownnum.ToString();

            this.sFlatNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString : this.FlatNum.ToString();

            // The limit-up count also needs stOtherData, falling back to "--" without it.
            this.sUpLimitNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString :
                quote.stOtherData == null ? NullDisplayString : quote.stOtherData.iUpLimitNum.ToString();

            // Inside and outside volumes, and the limit prices below, are shown only for the
            // StockA and StockIndex types.
            this.sInside = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lInside.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sOutside = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lOutside.ConvertToChineseUnitNumber() : NullDisplayString;

            // Uses float.ToString() with no format, so the text has no fixed precision: 11 prints
            // as "11" and 10.5 as "10.5".
            this.sMaxLimit = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex
                ? quote.fMaxLimit.ToString() : NullDisplayString;

            this.sMinLimit = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex
                ? quote.fMinLimit.ToString() : NullDisplayString;

            // A zero current volume is hidden only during the initial period or a suspension.
            this.sNowVolume = (isQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.lNowVolume == 0 ? NullDisplayString : quote.lNowVolume.ConvertToChineseUnitNumber();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="quote"></param>
        public void SetData(ProSecInfo quote)
        {
            // Builds a minimal snapshot where this call sets only the code and name, so later
            // readers of Snapshot get no prices from this source.
            this.Snapshot = new SecQuote
            {
                sDtSecCode = quote.sDtSecCode,
                sSecName = quote.sName  
            };

            // As in the SecQuote overload, MarketNo and StockType are assigned after SecCode so
            // the source's values replace the parsed ones.
            this.SecCode = quote.sDtSecCode;
            this.StockCode = quote.StockCode;
            this.StockName = quote.sName;
            this.MarketNo = (int)quote.MarketNo;
            this.StockType = (int)quote.StockType;

            // Blanks every quote value to "--" and the counts to 0, so the row shows identity only
            // until a full quote arrives.
            this.SetNullData();
        }

        /// <summary>
        /// 传入K线信息
        /// </summary>
        /// <param name="quote"></param>
        public void SetData(THistoryStockInfo quote)
        {
            // Only SecCode and StockName come from the history record; MarketNo and StockType come
            // solely from parsing the code in the SecCode setter, and only if the code changed.
            // StockCode keeps whatever it held.
            this.Snapshot = new SecQuote
            {
                sDtSecCode = quote.SecCode,
                sSecName = quote.StockName
            };

            this.SecCode = quote.SecCode;
            this.StockName = quote.StockName;
            this.SetNullData();
        }

        /// <summary>
        /// 板块数据列表
        /// </summary>
        /// <param name="quote"></param>
        public void SetData(PlateInfo quote)
        {
            // Same pattern for a plate: the plate name goes into StockName, and the market number
            // and type are parsed from the plate's code.
            this.Snapshot = new SecQuote
            {
                sDtSecCode = quote.sDtSecCode,
                sSecName = quote.sPlateName
            };
            this.SecCode = quote.sDtSecCode;
            this.StockName = quote.sPlateName;
            this.SetNullData();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="quote"></param>
        public void SetData(NFQuoteSortDesc quote, bool isSetNullData = true, bool isPage=false, BLOCK_TYPE blockType = BLOCK_TYPE.E_BT_NONE)
        {
            // Applies a sorted-list row. With isSetNullData (the default) every field the row
            // doesn't supply ends up "--"; passing false keeps earlier values for those fields.
            // The initial-period rules below use the IsQuoteInitTime last stored by
            // SetData(SecQuote), or false if that never ran.
            if (isSetNullData)
                this.SetNullData();

            if (isPage)
            {
                // Page path: reuse or create Snapshot, copy the row into it with SetValue, and run
                // the SecQuote overload on it, so price, change and market fields are formatted by
                // that overload's rules before the rest of this method overwrites the shared ones.
                if (this.Snapshot == null)
                    this.Snapshot = new SecQuote();

                this.Snapshot.SetValue(quote);
                // Passes the stored IsQuoteInitTime back in, so the nested call leaves that flag
                // unchanged.
                SetData(Snapshot, IsQuoteInitTime);
            }
            else
            {
                // Otherwise a snapshot is created only when none exists, seeded with code, name,
                // price and previous close; an existing snapshot is kept as it is, so the
                // Snapshot.eSecStatus read below reflects whatever was stored before.
                Snapshot = Snapshot ?? new SecQuote
                {
                    sDtSecCode = quote.sSecCode,
                    sSecName = quote.sSecName,
                    fNow = quote.fNow,
                    fClose = quote.fPreClose
                };
            }

            this.SecCode = quote.sSecCode;
            this.StockCode = Snapshot.StockCode;
            // Keeps the current name when the utility's IsNull check reports the row's name as
            // null, so a row without a name doesn't blank an existing one.
            this.StockName = LANBENOR.Utility.ObjectExtensions.IsNull(quote.sSecName) ? StockName : quote.sSecName;
            // Market number and type come from Snapshot rather than the row; on the non-page path
            // with an existing snapshot they are that earlier snapshot's values.
            this.MarketNo = (int)Snapshot.MarketNo;
            this.StockType = (int)Snapshot.StockType;

            // 格式化
            string floatFormat = ($"F{quote.iTpFlag}");

            // 流入数据
            double dMainNetBuy = Math.Round(quote.fSuperInAmt + quote.fBigInAmt, 2);
            // The major buy amount is super plus big inflow, the sell amount super plus big
            // outflow, and the net amount their difference, each rounded to two places: inflows
            // 300 and 200 with outflows 100 and 150 give 500, 250 and 250. A zero shows "--" only
            // in the initial period or when the snapshot's status is not normal.
            double dMajorSellAmount = Math.Round(quote.fSuperOutAmt + quote.fBigOutAmt, 2);
            double dMainNetBuyAmount = Math.Round(quote.fSuperInAmt - quote.fSuperOutAmt + quote.fBigInAmt - quote.fBigOutAmt, 2);


            this.MajorBuyAmount = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && dMainNetBuy == 0 ?
                                  "--" : dMainNetBuy.ConvertToChineseUnitNumber(false, false, true);
            this.MajorSellAmount = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && dMajorSellAmount == 0 ?
                                       "--" : dMajorSellAmount.ConvertToChineseUnitNumber(false, false, true);
            this.MainNetBuyAmount = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && dMainNetBuyAmount == 0 ?
                                       "--" : dMainNetBuyAmount.ConvertToChineseUnitNumber(false, false, true);

            // Volumes use the same split on the long volume fields, cast to double before
            // rounding.
            double dMajorBuyVol = Math.Round((double)(quote.lSuperInVol + quote.lBigInVol), 2);
            double dMajorSellVol = Math.Round((double)(quote.lSuperOutVol + quote.lBigOutVol), 2);

            this.MajorBuyVol =(IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && dMajorBuyVol == 0 ?
                                    "--" :
                                    dMajorBuyVol.ConvertToChineseUnitNumber(false,false,true);
            // The net-volume ratio after this is multiplied by 100 and shown with two decimals,
            // e.g. 0.0123 becomes "1.23". When its default string uses exponent notation, such as
            // "1E-05", it reaches decimal through Decimal.Parse with NumberStyles.Float; other
            // values are cast directly, and a NaN or infinite ratio would throw in that cast.
            // MainNetBuy itself is left as "--".
            this.MajorSellVol = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && dMajorSellVol == 0 ?
                     "--" :
                     dMajorSellVol.ConvertToChineseUnitNumber(false, false, true);

            // 主力净量
            this.MainNetBuyVol = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fZjlJlrRatio == 0 ? 
                                 "--" : Math.Round((quote.fZjlJlrRatio.ToString().Contains("E") || quote.fZjlJlrRatio.ToString().Contains("e") ?
                                 Convert.ToDecimal(Decimal.Parse(quote.fZjlJlrRatio.ToString(), System.Globalization.NumberStyles.Float)) :
                                 (decimal)quote.fZjlJlrRatio) * 100, 2).ToString("#0.00");
            this.MainNetBuy = NullDisplayString;

            // True when the security attribute map holds key 2; mSecAttr must not be null at this
            // point.
            this.IsMarginTrade = quote.mSecAttr.ContainsKey(2);

            // A nonzero value is rounded to two places, zero shows "--"; the same assignment is
            // repeated further down with the same result.
            this.Appointment = quote.fAppointment != 0 ? Math.Round(quote.fAppointment, 2).ToString("#0.00") : "--"; // 预约
            // Precedence differs from the SecQuote overload: && binds tighter than ||, so -1 gives
            // "--" in every state while 0 gives "--" only in the initial period or a suspension.
            // Values are fractions, e.g. 0.005 becomes "0.50%".
            this.ChangePctMin5 = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fFiveMinChangeSpeed == 0 || quote.fFiveMinChangeSpeed == -1 ?
                "--" : Math.Round(quote.fFiveMinChangeSpeed * 100, 2).ToString("#0.00") + "%"; // 5分钟涨速
            this.ChangePctMin10 = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fTenMinChangeSpeed == 0 || quote.fTenMinChangeSpeed == -1 ?
                 "--" : Math.Round(quote.fTenMinChangeSpeed * 100, 2).ToString("#0.00") + "%"; // 10分钟涨速
            this.ChangePctMin15 = (IsQuoteInitTime || Snapshot.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fFifteenMinChangeSpeed == 0 || quote.fFifteenMinChangeSpeed == -1 ?
                   "--" : Math.Round(quote.fFifteenMinChangeSpeed * 100, 2).ToString("#0.00") + "%"; // 15分钟涨速
            // The plate name is shown only for StockA and StockIndex types and falls back to "--"
            // when the plate info or its name is missing; a later assignment repeats this rule.
            this.PlateName = StockType == (int)INSTRUMENT_CLASS.InsType_StockA || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                   (quote.stPlateInfo == null || LANBENOR.Utility.ObjectExtensions.IsNull(quote.stPlateInfo.sPlateName) ? "--" : quote.stPlateInfo.sPlateName) : "--"; // 所属板块
            // Set for every type here, to null when stPlateInfo is missing; the later assignment
            // replaces it with "--" for types other than StockA and StockIndex.
            this.PlateCode = quote.stPlateInfo?.sDtSecCode; // 所属板块代码
            this.iUpLimitNum = quote.iUpLimitNum; // 涨停数
            // Real turnover ratio as a fraction, 0.05 becoming "5.00%"; zero shows "--" in every
            // state, unlike TurnoverRatio.
            this.TurnoverRatioZ = quote.fHslZ == 0 ? "--" : Math.Round(quote.fHslZ * 100, 2).ToString("#0.00") + "%"; // 换手率 范围应该在[0 1]
            this.FlowMarketValueZ = quote.fRealCirculationvalue == 0 ? NullDisplayString : quote.fRealCirculationvalue.ConvertToChineseUnitNumber(); // 流通市值
            // Converts the seal ratio to decimal the same way as the net-volume ratio, going
            // through Decimal.Parse when its string form uses an exponent.
            decimal sealListRatio = quote.fSealListRatio.ToString().Contains("E") || quote.fSealListRatio.ToString().Contains("e") ?
                        Convert.ToDecimal(Decimal.Parse(quote.fSealListRatio.ToString(), System.Globalization.NumberStyles.Float))
                        : (decimal)quote.fSealListRatio;
            // Zero shows "--"; other values are scaled to a percent and the format rounds to two
            // places, e.g. 0.0345 gives "3.45%".
            this.SealAmountRatio = sealListRatio == 0 ?
                 "--" : (sealListRatio * 100).ToString("#0.00") + "%"; // 封单额比，流通市值>0时，封板资金/流通市值，为负或者等于0显示--
            // Zero-checked in every state, with no initial-period or status condition.
            this.SealVolumeRatio = quote.fSealTransactionRadio == 0 ?
                 NullDisplayString : quote.fSealTransactionRadio.ToString("#0.00");
            this.SealAmount = quote.fSealOrderAmount == 0 ? NullDisplayString : quote.fSealOrderAmount.ConvertToChineseUnitNumber();
            // The raw flag is stored first and then decoded from the property; with three names, a
            // value whose low three bits are all set yields "高位" instead of the joined list.
            this.iMTSingle = quote.iBullBearTrend;
            var lsMT_Single = GetMTSingle(iMTSingle);
            this.MT_Single = lsMT_Single.Count == 0 ?
                 NullDisplayString : (lsMT_Single.Count >= 3 ? "高位" : string.Join(",", lsMT_Single.ToArray()));
            // Same for the four-name table; a non-empty list is turned into text by the Fold
            // extension.
            this.iMTKSingle = quote.iBullBear;
            var lsMTK_Single = GetMTKSingle(iMTKSingle);
            this.MTK_Single = lsMTK_Single.Count == 0 ?
                     NullDisplayString : lsMTK_Single.Fold();

            // Each tag goes through its filtering setter, so a tag the setter rejects leaves the
            // previous one in place.
            this.stCaopan = quote.stCaopan;
            this.stShort = quote.stShort;
            this.stLong = quote.stLong;

            this.MaxLimit = quote.fMaxLimit;
            this.MinLimit = quote.fMinLimit;
            this.Now = quote.fNow;
            // The highlight is Visible only for a highlighted self-selected stock whose price is
            // within 1e-7 of either limit price; for prices of 1 or more that tolerance is below a
            // float's step, so it amounts to equality. E.g. fNow 11.00 with fMaxLimit 11.00 shows
            // it; every other case collapses it.
            if (this.IsSelfStock && this.IsSelfStockEnableHighLight)
            {
                if (Math.Abs(quote.fNow - quote.fMaxLimit) < 0.0000001 || Math.Abs(quote.fNow - quote.fMinLimit) < 0.0000001)
                    this.IsSelfStockHighLightVisibility = Visibility.Visible;
                else
                    this.IsSelfStockHighLightVisibility = Visibility.Collapsed;
            }
            else
                this.IsSelfStockHighLightVisibility = Visibility.Collapsed;
            // 多屏特有数据
            this.sUpNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                        && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                        NullDisplayString : quote.iUpnum.ToString();

            // These count texts repeat the SecQuote overload's block/index rule but read the
            // counts straight from this row, including its own flat count.
            this.sDownNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString : quote.iDownnum.ToString();

            this.sFlatNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString : quote.iFlatNum.ToString();

            this.sUpLimitNum = StockType != (int)INSTRUMENT_CLASS.InsType_Block
                && StockType != (int)INSTRUMENT_CLASS.InsType_Index ?
                NullDisplayString :
                quote.iUpLimitNum.ToString();

            this.sInside = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                 quote.lInside.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sOutside = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lOutside.ConvertToChineseUnitNumber() : NullDisplayString;

            // Reason and keyword texts are shown only for StockA and StockIndex types and fall
            // back to "--" when the IsNull check reports them missing.
            this.sRiseReason = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                (quote.sRiseReason.IsNull() ? NullDisplayString : quote.sRiseReason)
                : NullDisplayString;

            this.sRiseKeyWord = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                (quote.sRiseKeyWord.IsNull() ? NullDisplayString : quote.sRiseKeyWord)
                : NullDisplayString;

            // Yearly limit-up count for the same two types, printed as a plain integer with no
            // zero check.
            this.sYearUpLimitNum = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.iYearUpLimitNum.ToString() : NullDisplayString;

            // Formatted from the MaxLimit and MinLimit properties just set, with float.ToString()
            // and no fixed precision.
            this.sMaxLimit = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                MaxLimit.ToString() : NullDisplayString;

            this.sMinLimit = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                MinLimit.ToString() : NullDisplayString;

            // Per-size inflow and outflow volumes are converted by ConvertToChineseUnitNumber for
            // StockA and StockIndex and set to "--" for other types, with no zero check.
            this.sSuperInVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lSuperInVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sSuperOutVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lSuperOutVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sBigInVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lBigInVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sBigOutVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lBigOutVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sMidInVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lMidInVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sMidOutVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lMidOutVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sSmallInVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lSmallInVol.ConvertToChineseUnitNumber() : NullDisplayString;

            this.sSmallOutVol = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.lSmallOutVol.ConvertToChineseUnitNumber() : NullDisplayString;

            // This check reads the row's own eSecStatus, whereas the major buy and sell fields
            // above read Snapshot.eSecStatus.
            this.sNowVolume = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.lNowVolume == 0 ?
                NullDisplayString : quote.lNowVolume.ConvertToChineseUnitNumber();
            // Any status other than normal is labelled "暂停".
            this.sSecStatus = quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL ? "暂停" : "正常";

            // On the page path this overwrites the PE set by the SecQuote overload with the same
            // rule applied to the row's values.
            this.PE = (!IsQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fSyl != 0 ?
                Math.Round(quote.fSyl, 2).ToString("#0.00") : "--"; //市盈率

            // 特殊处理
            this.PlateName = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.stPlateInfo == null || LANBENOR.Utility.ObjectExtensions.IsNull(quote.stPlateInfo.sPlateName) ? "--" : quote.stPlateInfo?.sPlateName
                : "--";

            // Final plate code: the plate's code for StockA and StockIndex, null when stPlateInfo
            // is missing, and "--" for other types.
            this.PlateCode = StockType == (int)INSTRUMENT_CLASS.InsType_StockA
                || StockType == (int)INSTRUMENT_CLASS.InsType_StockIndex ?
                quote.stPlateInfo?.sDtSecCode : "--";

            // Reference prices are printed with two decimals in every state, so a missing value
            // shows "0.00" rather than "--".
            this.sDay5Preclose = Math.Round(quote.fDay5Preclose, 2).ToString("#0.00");
            this.sDay10Preclose = Math.Round(quote.fDay10Preclose, 2).ToString("#0.00");
            this.sDay20Preclose = Math.Round(quote.fDay20Preclose, 2).ToString("#0.00");
            this.sDay30Preclose = Math.Round(quote.fDay30Preclose, 2).ToString("#0.00");
            this.Appointment = quote.fAppointment != 0 ? Math.Round(quote.fAppointment, 2).ToString("#0.00") : "--"; // 预约

            // Per-size amounts: zero is hidden only in the initial period or a suspension,
            // otherwise converted with ConvertToChineseUnitNumber.
            this.sSuperInAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fSuperInAmt == 0 ? NullDisplayString : quote.fSuperInAmt.ConvertToChineseUnitNumber();
            this.sSuperOutAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fSuperOutAmt == 0 ? NullDisplayString : quote.fSuperOutAmt.ConvertToChineseUnitNumber();
            this.sBigInAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fBigInAmt == 0 ? NullDisplayString : quote.fBigInAmt.ConvertToChineseUnitNumber();
            this.sBigOutAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fBigOutAmt == 0 ? NullDisplayString : quote.fBigOutAmt.ConvertToChineseUnitNumber();
            this.sMidInAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fMidInAmt == 0 ? NullDisplayString : quote.fMidInAmt.ConvertToChineseUnitNumber();
            this.sMidOutAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fMidOutAmt == 0 ? NullDisplayString : quote.fMidOutAmt.ConvertToChineseUnitNumber();
            this.sSmallInAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fSmallInAmt == 0 ? NullDisplayString : quote.fSmallInAmt.ConvertToChineseUnitNumber();
            this.sSmallOutAmt = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.fSmallOutAmt == 0 ? NullDisplayString : quote.fSmallOutAmt.ConvertToChineseUnitNumber();

            // The opening price is formatted at the row's precision in every state, so zero prints
            // as e.g. "0.00".
            this.sOpen = Math.Round(quote.fOpen, quote.iTpFlag).ToString(floatFormat);
            // Previous close, high and low share one rule: printed in live normal trading, or in
            // any state when nonzero.
            this.PreClosePrice = (!IsQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fPreClose != 0 ? quote.fPreClose.ToString(floatFormat) : NullDisplayString;
            this.sHigh = (!IsQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fHigh != 0 ?
                quote.fHigh.ToString(floatFormat) : NullDisplayString;
            this.sLow = (!IsQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL) || quote.fLow != 0 ?
                quote.fLow.ToString(floatFormat) : NullDisplayString;

            // The hot-money group is all-or-nothing: missing data, the initial period or a
            // non-normal status blanks all six texts together.
            if (quote.stHotMoneyField == null || IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL)
            {
                this.Hot_NetAmt = NullDisplayString;
                this.Hot_5DaysNetAmt = NullDisplayString;
                this.Hot_10DaysNetAmt = NullDisplayString;
                this.Hot_20DaysNetAmt = NullDisplayString;
                this.iDaysOfBuy = NullDisplayString;
                this.fHotMoneyDir = NullDisplayString;
            }
            else
            {
                // Amounts use ConvertToChineseUnitNumber with the same flag arguments as the major
                // buy and sell amounts; the buying-seat count is a plain integer.
                this.Hot_NetAmt = quote.stHotMoneyField.dNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.Hot_5DaysNetAmt = quote.stHotMoneyField.d5DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.Hot_10DaysNetAmt = quote.stHotMoneyField.d10DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.Hot_20DaysNetAmt = quote.stHotMoneyField.d20DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.iDaysOfBuy = quote.stHotMoneyField.iDaysOfBuy.ToString();
                this.fHotMoneyDir = Math.Round(quote.stHotMoneyField.fHotMoneyDir, 2).ToString("#0.00");
            }

            // The foreign-capital group blanks the three multi-day amounts and the increase count
            // together, leaving Fore_NetAmt to its own rule below.
            if (quote.stForeignCapitalField == null || IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL)
            {
                this.Fore_5DaysNetAmt = NullDisplayString;
                this.Fore_10DaysNetAmt = NullDisplayString;
                this.Fore_20DaysNetAmt = NullDisplayString;
                this.iDaysOfAmtIncrease = NullDisplayString;
            }
            else
            {
                this.Fore_5DaysNetAmt = quote.stForeignCapitalField.d5DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.Fore_10DaysNetAmt = quote.stForeignCapitalField.d10DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.Fore_20DaysNetAmt = quote.stForeignCapitalField.d20DaysNetAmt.ConvertToChineseUnitNumber(false, false, true);
                this.iDaysOfAmtIncrease = quote.stForeignCapitalField.iDaysOfAmtIncrease.ToString();
            }
            // The daily net amount is "--" when the foreign-capital data is missing, and otherwise
            // only when it is zero during the initial period or a suspension, so a nonzero value
            // is still shown then.
            this.Fore_NetAmt = quote.stForeignCapitalField == null || ((IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.stForeignCapitalField.dNetAmt == 0) ? NullDisplayString : quote.stForeignCapitalField.dNetAmt.ConvertToChineseUnitNumber(false, false, true);

            // Each window is looked up by its eChangeStat key; a window with no counts sets its
            // chart to null.
            this.Fore5DayUpDown = this.SetChangeStatField(quote, (int)eChangeStat.E_CS_ONE_WEEK);
            this.Fore10DayUpDown = this.SetChangeStatField(quote, (int)eChangeStat.E_CS_TEN_DAY);
            this.Fore20DayUpDown = this.SetChangeStatField(quote, (int)eChangeStat.E_CS_TWENTY_DAY);

            // Average market value and shareholder count hide a zero only in the initial period or
            // a suspension.
            this.LAvgMarketValue = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.lAvgMarketValue == 0 ? NullDisplayString : quote.lAvgMarketValue.ConvertToChineseUnitNumber();

            this.LShareholderNum = (IsQuoteInitTime || quote.eSecStatus != (int)SecStatusEnum.E_STATUS_NORMAL) && quote.lShareholderNum == 0 ? NullDisplayString : quote.lShareholderNum.ConvertToChineseUnitNumber();
            // blockType E_BT_HY picks sBusinessLeaderInfo; any other value, including the default
            // E_BT_NONE, picks sFakeLeaderInfo.
            this.LeaderInfo =  blockType == BLOCK_TYPE.E_BT_HY ? quote.sBusinessLeaderInfo : quote.sFakeLeaderInfo;
        }

        /// <summary>
        /// Builds an up/flat/down chart for one window of the row's change statistics, keyed by
        /// csState. Counts are read only outside the initial period, for a normally trading
        /// security, when the map exists and holds the key; in every other case they stay 0 and the
        /// method returns null.
        /// </summary>
        public MUpDownControl SetChangeStatField(NFQuoteSortDesc quote, int csState)
        {
            ChangeStatField upDownNum;
            int upNum = 0, downNum = 0, flatNum = 0;
            if (quote.mChangeStatField != null && !this.IsQuoteInitTime && quote.eSecStatus == (int)SecStatusEnum.E_STATUS_NORMAL && quote.mChangeStatField.TryGetValue(csState, out upDownNum))
            {
                // A key mapped to null yields zeros through the null-conditional reads, which also
                // ends in a null result.
                upNum = upDownNum?.iUpnum ?? 0;
                downNum = upDownNum?.iDownnum ?? 0;
                flatNum = upDownNum?.iFlatNum ?? 0;
            }
            double totalNum = upNum + downNum + flatNum;
            if (totalNum > 0)
            {
                // Same three-segment layout and rounding as SetData(SecQuote): 2 up, 2 flat and 4
                // down give 0.25, 0.25 and 0.5.
                var data = new List<SectionLineChartModel>
                {
                    new SectionLineChartModel { BrushType = 1, NumPercent = Math.Round(upNum / totalNum, 3) },
                    new SectionLineChartModel { BrushType = 3, NumPercent = Math.Round(flatNum / totalNum, 3) },
                    new SectionLineChartModel { BrushType = 2, NumPercent = Math.Round(downNum / totalNum, 3) },
                };
                return new MUpDownControl
                {
                    Height = 20,
                    Width = 0,
                    Values = data,
                };
            }
            return null;
        }

        /// <summary>
        /// 初始化数据（当服务器返回7000没有数据时用）
        /// </summary>
        private void SetNullData()
        {
            // Blanks quote values to "--" and counts to 0 before a partial or empty update.
            // Identity, UpDown, ChangePctSort, the tags, the s-prefixed texts and the hot-money
            // and foreign-capital texts are left alone, so they keep earlier values unless the
            // caller sets them.
            this.Change = NullDisplayString;
            this.ChangePct = NullDisplayString;
            this.LastPrice = NullDisplayString;
            this.PreClosePrice = NullDisplayString;
            this.TurnoverRatio = NullDisplayString;
            this.TurnoverRatioZ = NullDisplayString;
            this.VolRatio = NullDisplayString;
            this.Amplitude = NullDisplayString;
            this.TotalVolumn = NullDisplayString;
            this.TotalAmount = NullDisplayString;
            this.PE = NullDisplayString;
            this.FlowMarketValue = NullDisplayString;
            this.FlowMarketValueZ = NullDisplayString;
            this.TotalMarketValue = NullDisplayString;
            this.UpNum = 0;
            this.DownNum = 0;
            this.FlatNum = 0;
            this.iUpLimitNum = 0;

            this.TotalBidVol = NullDisplayString;
            this.TotalOfferVol = NullDisplayString;
            this.TotalBidMoney = NullDisplayString;
            this.TotalOfferMoney = NullDisplayString;

            this.MainNetBuy = NullDisplayString;
            this.MainNetBuyPct = NullDisplayString;
            this.ChangePctMin5 = NullDisplayString;
            this.ChangePctMin10 = NullDisplayString;
            this.ChangePctMin15 = NullDisplayString;
            this.FlowEquity = NullDisplayString;
            this.TotalEquity = NullDisplayString;
            this.PerProfit = NullDisplayString;
            this.PB = NullDisplayString;

            this.MainNetBuyAmount = NullDisplayString;
            this.MajorBuyAmount = NullDisplayString;
            this.MajorSellAmount = NullDisplayString;
            this.MainNetBuyVol = NullDisplayString;
            this.MajorBuyVol = NullDisplayString;
            this.MajorSellVol = NullDisplayString;

            // 加在画面之前画面调用的null数据设置
            this.UpDownDistribution = NullDisplayString;
            this.Change5Pct = NullDisplayString;
            this.Change10Pct = NullDisplayString;
            this.Change20Pct = NullDisplayString;
            this.AmountFlowPct = NullDisplayString;
            this.NetBuyStrength = NullDisplayString;
            // The seal fields are reset through their own helper.
            SetLimitNullData();
        }

        /// <summary>
        /// Resets the three seal fields to "--"; SetNullData is its caller here.
        /// </summary>
        private void SetLimitNullData()
        {
            this.SealAmount = NullDisplayString;
            this.SealAmountRatio = NullDisplayString;
            this.SealVolumeRatio = NullDisplayString;
        }

        /// <summary>
        /// 顶底提示
        /// </summary>
        public static List<string> GetMTSingle(int single)
        {
            // Decodes the top-bottom flag against three names; the first name matches the highest
            // of the three bits, so 4 gives "震荡区间高" and 3 gives "被砸下来" and "被拉上去".
            var source = new List<string> { "震荡区间高", "被砸下来", "被拉上去" };
            return AnalysisSingle(single, source);
        }

        /// <summary>
        /// 主力冲击类型
        /// </summary>
        public static List<string> GetMTKSingle(int single)
        {
            // Four names, read the same way: 8 gives "拉高收敛", and 5 gives "砸低洗盘" and "快速反弹".
            var source = new List<string> { "拉高收敛", "砸低洗盘", "反弹力度强", "快速反弹" };
            return AnalysisSingle(single, source);
        }

        /// <summary>
        /// Maps each set bit among the low source.Count bits of single to a name, most significant
        /// bit first, returning the matches in table order and an empty list when none are set.
        /// </summary>
        public static List<string> AnalysisSingle(int single, List<string> source)
        {
            var ls = new List<string>();
            // The mask is a run of source.Count ones read in base 2, e.g. three names give "111" =
            // 7, so every higher bit, including the sign bit of a negative flag, is dropped.
            var ret = Convert.ToInt32("".PadLeft(source.Count, '1'), 2) & single;
            // Left-padding to source.Count digits lines the binary string up with the table: ret 2
            // with three names becomes "010", matching index 1.
            var chars = Convert.ToString(ret, 2).PadLeft(source.Count, '0').ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '1')
                    ls.Add(source[i]);
            }
            return ls;
        }

        /// <summary>
        /// 要打开的菜单（随行情发给菜单所在模块）
        /// </summary>
        public int MenuId { get; set; }
    }
}
