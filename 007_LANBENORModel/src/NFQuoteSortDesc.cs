/*
 * Holds one security's ranked quote row and the request that asks for a sorted page of such rows,
 * both as ProtocolStruct types that move between objects, a tagged encode stream and readable
 * text. Each public property wraps one private field. WriteTo sends every property with a fixed
 * integer tag, ReadFrom pulls the same tags back into the properties, and Display prints each
 * value under its property name. All three methods depend on the tag numbering, 0 to 81 for the
 * row and 0 to 5 for the request, matching between writing and reading. The row also derives a
 * percent change from its latest and previous close prices.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 排序数据结构
    /// </summary>
    public sealed class NFQuoteSortDesc : ProtocolStruct
    {
        #region .ctor

        /// <summary>
        /// The constructor does nothing, so a new row starts with every string field empty and
        /// every numeric field zero. Each dictionary is null and each nested field is at its type's
        /// default until a setter or ReadFrom assigns it.
        /// </summary>
        public NFQuoteSortDesc() { }
        #endregion

        #region 字段

        /// <summary>
        /// 证券代码
        /// </summary>
        private string secCode = string.Empty;

        /// <summary>
        /// 证券名称
        /// </summary>
        private string secName = string.Empty;

        /// <summary>
        /// 最新价
        /// </summary>
        private float now;

        /// <summary>
        /// 开盘价
        /// </summary>
        private float open;

        /// <summary>
        /// 最高价
        /// </summary>
        private float high;

        /// <summary>
        /// 最低价
        /// </summary>
        private float low;

        /// <summary>
        /// 昨收价
        /// </summary>
        private float preClose;

        /// <summary>
        /// 成交量
        /// </summary>
        private long volume;

        /// <summary>
        /// 成交额
        /// </summary>
        private float amount;

        /// <summary>
        /// 流通市值
        /// </summary>
        private float circulationMarketValue;

        /// <summary>
        /// 总市值
        /// </summary>
        private float totalMarketValue;

        /// <summary>
        /// 超大单流入额
        /// </summary>
        private float superInAmt;

        /// <summary>
        /// 超大单流出额
        /// </summary>
        private float superOutAmt;

        /// <summary>
        /// 大单流入额
        /// </summary>
        private float bigInAmt;

        /// <summary>
        /// 大单流出额
        /// </summary>
        private float bigOutAmt;

        /// <summary>
        /// 中单流入额
        /// </summary>
        private float midInAmt;

        /// <summary>
        /// 中单流出额
        /// </summary>
        private float midOutAmt;

        /// <summary>
        /// 小单流入额
        /// </summary>
        private float smallInAmt;

        /// <summary>
        /// 小单流出额
        /// </summary>
        private float smallOutAmt;

        /// <summary>
        /// 点拨追踪
        /// </summary>
        private float appointment;

        /// <summary>
        /// 5分钟涨速
        /// </summary>
        private float fiveMinChangeSpeed;

        /// <summary>
        /// 10分钟涨速
        /// </summary>
        private float tenMinChangeSpeed;

        /// <summary>
        /// 15分钟涨速
        /// </summary>
        private float fifteenMinChangeSpeed;

        /// <summary>
        /// 5日涨幅
        /// </summary>
        private float day5Preclose;

        /// <summary>
        /// 10日涨幅
        /// </summary>
        private float day10Preclose;

        /// <summary>
        /// 20日涨幅
        /// </summary>
        private float day20Preclose;

        /// <summary>
        /// 30日涨幅
        /// </summary>
        private float day30Preclose;

        /// <summary>
        /// 量比
        /// </summary>
        private float volumeRatio;

        /// <summary>
        /// 证券属性
        /// </summary>
        private Dictionary<int, string> secAttr;

        /// <summary>
        /// 所属板块
        /// </summary>
        private PlateInfo plateInfo;

        /// <summary>
        /// 所属热点龙头
        /// </summary>
        private NFQuoteLeadCode leadRiseCode;

        /// <summary>
        /// 日期
        /// </summary>
        private int time;

        /// <summary>
        /// 换手率
        /// </summary>
        private float hsl;

        /// <summary>
        /// 动态市盈率
        /// </summary>
        private float syl;

        /// <summary>
        /// 证券状态
        /// </summary>
        private int secStatus;

        /// <summary>
        /// 超大买量
        /// </summary>
        private long superInVol;

        /// <summary>
        /// 超大卖量
        /// </summary>
        private long superOutVol;

        /// <summary>
        /// 大单买量
        /// </summary>
        private long bigInVol;

        /// <summary>
        /// 大单卖量
        /// </summary>
        private long bigOutVol;

        /// <summary>
        /// 中单买量
        /// </summary>
        private long midInVol;

        /// <summary>
        /// 中单卖量
        /// </summary>
        private long midOutVol;

        /// <summary>
        /// 小单买量
        /// </summary>
        private long smallInVol;

        /// <summary>
        /// 小单卖量
        /// </summary>
        private long smallOutVol;

        /// <summary>
        /// 涨停时间
        /// </summary>
        private string stockLimitUpInfo = string.Empty;

        /// <summary>
        /// 现量
        /// </summary>
        private long nowVolume;

        /// <summary>
        /// 是否停牌
        /// </summary>
        private int tpFlag;

        /// <summary>
        /// 内盘
        /// </summary>
        private long inside;

        /// <summary>
        /// 外盘
        /// </summary>
        private long outside;

        /// <summary>
        /// 平盘家数
        /// </summary>
        private int flatNum;

        /// <summary>
        /// 上涨家数
        /// </summary>
        private int upNum;

        /// <summary>
        /// 下跌家数
        /// </summary>
        private int downNum;

        /// <summary>
        /// 涨停家数
        /// </summary>
        private int upLimitNum;

        /// <summary>
        /// 二层标签
        /// </summary>
        private NFQuoteLeadCode leadRiseCodeTwo;

        /// <summary>
        /// 理由
        /// </summary>
        private string reason = string.Empty;

        /// <summary>
        /// 商业龙头
        /// </summary>
        private string businessLeaderInfo = string.Empty;

        /// <summary>
        /// 伪龙头信息
        /// </summary>
        private string fakeLeaderInfo = string.Empty;

        /// <summary>
        /// 上涨理由
        /// </summary>
        private string riseReason = string.Empty;

        /// <summary>
        /// 关键词
        /// </summary>
        private string riseKeyWord = string.Empty;

        /// <summary>
        /// 相关性
        /// </summary>
        private float relation;

        /// <summary>
        /// 溢价率
        /// </summary>
        private float premiumRate;

        /// <summary>
        /// 自算换手率
        /// </summary>
        private float hslZ;

        /// <summary>
        /// 真实流通市值
        /// </summary>
        private float realCirculationValue;

        /// <summary>
        /// 实际流通股
        /// </summary>
        private long actualShares;

        /// <summary>
        /// 封单额
        /// </summary>
        private float sealOrderAmount;

        /// <summary>
        /// 封单占成交比
        /// </summary>
        private float sealTransactionRatio;

        /// <summary>
        /// 封单占流通比
        /// </summary>
        private float sealListRatio;

        /// <summary>
        /// 去年年末收盘价
        /// </summary>
        private float yearPrevClose;

        /// <summary>
        /// 最近一年涨停数
        /// </summary>
        private int yearUpLimitNum;

        /// <summary>
        /// 昨日涨停最大封单金额
        /// </summary>
        private float maxLimit;

        /// <summary>
        /// 昨日涨停最小封单金额
        /// </summary>
        private float minLimit;

        /// <summary>
        /// 主力净流入/净利润比占比
        /// </summary>
        private float zjlJlrRatio;

        /// <summary>
        /// 是否正股
        /// </summary>
        private int isOrthodox;

        /// <summary>
        /// 多空标签
        /// </summary>
        private int bullBear;

        /// <summary>
        /// 多空趋势
        /// </summary>
        private int bullBearTrend;

        /// <summary>
        /// 看空标签
        /// </summary>
        private stLongShortTag shortTag;

        /// <summary>
        /// 看多标签
        /// </summary>
        private stLongShortTag longTag;

        /// <summary>
        /// 操盘手
        /// </summary>
        private stLongShortTag caopanTag;

        /// <summary>
        /// 游资字段
        /// </summary>
        private HotMoneyField hotMoneyField;

        /// <summary>
        /// 机构字段
        /// </summary>
        private ForeignCapitalField foreignCapitalField;

        /// <summary>
        /// 报表字段
        /// </summary>
        private Dictionary<int, ChangeStatField> changeStatField;

        /// <summary>
        /// 股东户数
        /// </summary>
        private long shareholderNum;

        /// <summary>
        /// 户均市值
        /// </summary>
        private long avgMarketValue;

        #endregion

        #region 属性

        /// <summary>
        /// 证券代码
        /// </summary>
        public string sSecCode
        {
            // The setter keeps whatever it is given, so assigning null here replaces the
            // empty-string default. ReadFrom assigns through this same setter with the value
            // decoded at tag 0.
            get { return secCode; }
            set { secCode = value; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        public string sSecName
        {
            // Like every property of this row, it appears three times below under one tag, here 1.
            // It is in WriteTo, in ReadFrom, and in Display under the literal label "sSecName".
            get { return secName; }
            set { secName = value; }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public float fNow
        {
            // fNow is the moving side of the derived fIncrease, which subtracts fPreClose from it.
            // A zero fNow with a nonzero fPreClose therefore yields exactly −100.
            get { return now; }
            set { now = value; }
        }

        /// <summary>
        /// 开盘价
        /// </summary>
        public float fOpen
        {
            // fOpen, fHigh and fLow are stored exactly as sent. Nothing in this type requires the
            // low to be at most the high or the open to lie between them.
            get { return open; }
            set { open = value; }
        }

        /// <summary>
        /// 最高价
        /// </summary>
        public float fHigh
        {
            get { return high; }
            set { high = value; }
        }

        /// <summary>
        /// 最低价
        /// </summary>
        public float fLow
        {
            get { return low; }
            set { low = value; }
        }

        /// <summary>
        /// 昨收价
        /// </summary>
        public float fPreClose
        {
            // fIncrease divides by this value and returns 0 when it is exactly 0 instead of
            // dividing. For example, fPreClose 10 with fNow 10.5 gives (10.5 − 10) / 10 × 100 = 5,
            // while fPreClose 0 gives 0 whatever fNow is. fIncrease is recomputed on every read
            // and is not written, read or displayed by the protocol methods.
            get { return preClose; }
            set { preClose = value; }
        }

        /// <summary>
        /// 成交量
        /// </summary>
        public long lVolume
        {
            // Volumes in this type, here and the per-size buy and sell volumes at tags 35 to 42,
            // are long. Money amounts such as fAmout at tag 8 are float and keep only about seven
            // significant digits, so very large sums are rounded.
            get { return volume; }
            set { volume = value; }
        }

        /// <summary>
        /// 成交额
        /// </summary>
        public float fAmout
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// 流通市值
        /// </summary>
        public float fCirculationmarketvalue
        {
            get { return circulationMarketValue; }
            set { circulationMarketValue = value; }
        }

        /// <summary>
        /// 总市值
        /// </summary>
        public float fTotalmarketvalue
        {
            get { return totalMarketValue; }
            set { totalMarketValue = value; }
        }

        /// <summary>
        /// 超大单流入额
        /// </summary>
        public float fSuperInAmt
        {
            // The eight inflow and outflow amounts at tags 11 to 18 come in in/out pairs ordered
            // extra-large, large, medium, small. The matching volumes at tags 35 to 42 follow the
            // same pair order.
            get { return superInAmt; }
            set { superInAmt = value; }
        }

        /// <summary>
        /// 超大单流出额
        /// </summary>
        public float fSuperOutAmt
        {
            get { return superOutAmt; }
            set { superOutAmt = value; }
        }

        /// <summary>
        /// 大单流入额
        /// </summary>
        public float fBigInAmt
        {
            get { return bigInAmt; }
            set { bigInAmt = value; }
        }

        /// <summary>
        /// 大单流出额
        /// </summary>
        public float fBigOutAmt
        {
            get { return bigOutAmt; }
            set { bigOutAmt = value; }
        }

        /// <summary>
        /// 中单流入额
        /// </summary>
        public float fMidInAmt
        {
            get { return midInAmt; }
            set { midInAmt = value; }
        }

        /// <summary>
        /// 中单流出额
        /// </summary>
        public float fMidOutAmt
        {
            get { return midOutAmt; }
            set { midOutAmt = value; }
        }

        /// <summary>
        /// 小单流入额
        /// </summary>
        public float fSmallInAmt
        {
            get { return smallInAmt; }
            set { smallInAmt = value; }
        }

        /// <summary>
        /// 小单流出额
        /// </summary>
        public float fSmallOutAmt
        {
            get { return smallOutAmt; }
            set { smallOutAmt = value; }
        }

        /// <summary>
        /// 点拨追踪
        /// </summary>
        public float fAppointment
        {
            get { return appointment; }
            set { appointment = value; }
        }

        /// <summary>
        /// 5分钟涨速
        /// </summary>
        public float fFiveMinChangeSpeed
        {
            // The three change-speed values at tags 20 to 22 and the four multi-day values at tags
            // 23 to 26 are plain floats taken from the stream. Nothing in this type computes them
            // from the price fields.
            get { return fiveMinChangeSpeed; }
            set { fiveMinChangeSpeed = value; }
        }

        /// <summary>
        /// 10分钟涨速
        /// </summary>
        public float fTenMinChangeSpeed
        {
            get { return tenMinChangeSpeed; }
            set { tenMinChangeSpeed = value; }
        }

        /// <summary>
        /// 15分钟涨速
        /// </summary>
        public float fFifteenMinChangeSpeed
        {
            get { return fifteenMinChangeSpeed; }
            set { fifteenMinChangeSpeed = value; }
        }

        /// <summary>
        /// 5日涨幅
        /// </summary>
        public float fDay5Preclose
        {
            get { return day5Preclose; }
            set { day5Preclose = value; }
        }

        /// <summary>
        /// 10日涨幅
        /// </summary>
        public float fDay10Preclose
        {
            get { return day10Preclose; }
            set { day10Preclose = value; }
        }

        /// <summary>
        /// 20日涨幅
        /// </summary>
        public float fDay20Preclose
        {
            get { return day20Preclose; }
            set { day20Preclose = value; }
        }

        /// <summary>
        /// 30日涨幅
        /// </summary>
        public float fDay30Preclose
        {
            get { return day30Preclose; }
            set { day30Preclose = value; }
        }

        /// <summary>
        /// 量比
        /// </summary>
        public float fVolumeRatio
        {
            // fVolumeRatio is stored and sent as a float at tag 27, the last scalar before the
            // collection and nested fields begin at tag 28.
            get { return volumeRatio; }
            set { volumeRatio = value; }
        }

        /// <summary>
        /// 证券属性
        /// </summary>
        public Dictionary<int, string> mSecAttr
        {
            // The dictionary is held by reference and the getter hands out that same instance. A
            // caller that adds entries to it changes what WriteTo later sends at tag 28. It is
            // null on a fresh row until something assigns it.
            get { return secAttr; }
            set { secAttr = value; }
        }

        /// <summary>
        /// 所属板块
        /// </summary>
        public PlateInfo stPlateInfo
        {
            // ReadFrom replaces stPlateInfo and the other nested values wholesale. It assigns
            // whatever the generic Read returns instead of passing the existing value in, as the
            // scalar reads do.
            get { return plateInfo; }
            set { plateInfo = value; }
        }

        /// <summary>
        /// 所属热点龙头
        /// </summary>
        public NFQuoteLeadCode stNFQuoteLeadRiseCode
        {
            // This is the first of two NFQuoteLeadCode values, sent at tag 30. The second sits at
            // tag 52, so only the tag number keeps them apart on the stream.
            get { return leadRiseCode; }
            set { leadRiseCode = value; }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public int iTime
        {
            // iTime is a plain int at tag 31. This type does not interpret how it encodes a date,
            // so any int is stored and sent unchanged.
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// 换手率
        /// </summary>
        public float fFhsl
        {
            // fFhsl at tag 32 and fHslZ at tag 60 are separate floats. Neither is derived from the
            // other or from volume and share counts in this type.
            get { return hsl; }
            set { hsl = value; }
        }

        /// <summary>
        /// 动态市盈率
        /// </summary>
        public float fSyl
        {
            get { return syl; }
            set { syl = value; }
        }

        /// <summary>
        /// 证券状态
        /// </summary>
        public int eSecStatus
        {
            // eSecStatus is typed int rather than an enum, so any int value is stored, written at
            // tag 34 and read back without mapping.
            get { return secStatus; }
            set { secStatus = value; }
        }

        /// <summary>
        /// 超大买量
        /// </summary>
        public long lSuperInVol
        {
            get { return superInVol; }
            set { superInVol = value; }
        }

        /// <summary>
        /// 超大卖量
        /// </summary>
        public long lSuperOutVol
        {
            get { return superOutVol; }
            set { superOutVol = value; }
        }

        /// <summary>
        /// 大单买量
        /// </summary>
        public long lBigInVol
        {
            get { return bigInVol; }
            set { bigInVol = value; }
        }

        /// <summary>
        /// 大单卖量
        /// </summary>
        public long lBigOutVol
        {
            get { return bigOutVol; }
            set { bigOutVol = value; }
        }

        /// <summary>
        /// 中单买量
        /// </summary>
        public long lMidInVol
        {
            get { return midInVol; }
            set { midInVol = value; }
        }

        /// <summary>
        /// 中单卖量
        /// </summary>
        public long lMidOutVol
        {
            get { return midOutVol; }
            set { midOutVol = value; }
        }

        /// <summary>
        /// 小单买量
        /// </summary>
        public long lSmallInVol
        {
            get { return smallInVol; }
            set { smallInVol = value; }
        }

        /// <summary>
        /// 小单卖量
        /// </summary>
        public long lSmallOutVol
        {
            get { return smallOutVol; }
            set { smallOutVol = value; }
        }

        /// <summary>
        /// 涨停时间
        /// </summary>
        public string sStockLimitUpInfo
        {
            // sStockLimitUpInfo is text, starting empty and sent at tag 43. Any structure inside
            // the string is not parsed here.
            get { return stockLimitUpInfo; }
            set { stockLimitUpInfo = value; }
        }

        /// <summary>
        /// 现量
        /// </summary>
        public long lNowVolume
        {
            get { return nowVolume; }
            set { nowVolume = value; }
        }

        /// <summary>
        /// 是否停牌
        /// </summary>
        public int iTpFlag
        {
            // iTpFlag is an int, not a bool. Values other than 0 and 1 pass through tag 45
            // unchanged.
            get { return tpFlag; }
            set { tpFlag = value; }
        }

        /// <summary>
        /// 内盘
        /// </summary>
        public long lInside
        {
            // lInside and lOutside sit at tags 46 and 47. No relation to lVolume is checked or
            // computed here.
            get { return inside; }
            set { inside = value; }
        }

        /// <summary>
        /// 外盘
        /// </summary>
        public long lOutside
        {
            get { return outside; }
            set { outside = value; }
        }

        /// <summary>
        /// 平盘家数
        /// </summary>
        public int iFlatNum
        {
            // The four breadth counts at tags 48 to 51 are ints stored as sent. Their sum is not
            // checked against any total.
            get { return flatNum; }
            set { flatNum = value; }
        }

        /// <summary>
        /// 上涨家数
        /// </summary>
        public int iUpnum
        {
            get { return upNum; }
            set { upNum = value; }
        }

        /// <summary>
        /// 下跌家数
        /// </summary>
        public int iDownnum
        {
            get { return downNum; }
            set { downNum = value; }
        }

        /// <summary>
        /// 涨停家数
        /// </summary>
        public int iUpLimitNum
        {
            get { return upLimitNum; }
            set { upLimitNum = value; }
        }

        /// <summary>
        /// 二层标签
        /// </summary>
        public NFQuoteLeadCode stNFQuoteLeadRiseCodeTwo
        {
            // A second NFQuoteLeadCode, distinct from stNFQuoteLeadRiseCode, is carried at tag 52
            // and read and displayed through the same generic overloads.
            get { return leadRiseCodeTwo; }
            set { leadRiseCodeTwo = value; }
        }

        /// <summary>
        /// 理由
        /// </summary>
        public string sReason
        {
            // The five text fields at tags 53 to 57 all start as empty strings and are written,
            // read and displayed in this fixed order.
            get { return reason; }
            set { reason = value; }
        }

        /// <summary>
        /// 商业龙头
        /// </summary>
        public string sBusinessLeaderInfo
        {
            get { return businessLeaderInfo; }
            set { businessLeaderInfo = value; }
        }

        /// <summary>
        /// 伪龙头信息
        /// </summary>
        public string sFakeLeaderInfo
        {
            get { return fakeLeaderInfo; }
            set { fakeLeaderInfo = value; }
        }

        /// <summary>
        /// 上涨理由
        /// </summary>
        public string sRiseReason
        {
            get { return riseReason; }
            set { riseReason = value; }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public string sRiseKeyWord
        {
            get { return riseKeyWord; }
            set { riseKeyWord = value; }
        }

        /// <summary>
        /// 相关性
        /// </summary>
        public float fRelation
        {
            get { return relation; }
            set { relation = value; }
        }

        /// <summary>
        /// 溢价率
        /// </summary>
        public float fPermiumRate
        {
            // fPermiumRate is a float at tag 59. This type does not derive it from any price
            // field.
            get { return premiumRate; }
            set { premiumRate = value; }
        }

        /// <summary>
        /// 自算换手率
        /// </summary>
        public float fHslZ
        {
            get { return hslZ; }
            set { hslZ = value; }
        }

        /// <summary>
        /// 真实流通市值
        /// </summary>
        public float fRealCirculationvalue
        {
            // fRealCirculationvalue is a float while lActualShares at tag 62 is a long. No
            // relation between them or with fCirculationmarketvalue is computed here.
            get { return realCirculationValue; }
            set { realCirculationValue = value; }
        }

        /// <summary>
        /// 实际流通股
        /// </summary>
        public long lActualShares
        {
            get { return actualShares; }
            set { actualShares = value; }
        }

        /// <summary>
        /// 封单额
        /// </summary>
        public float fSealOrderAmount
        {
            get { return sealOrderAmount; }
            set { sealOrderAmount = value; }
        }

        /// <summary>
        /// 封单占成交比
        /// </summary>
        public float fSealTransactionRadio
        {
            // fSealTransactionRadio and fSealListRatio are received as floats at tags 64 and 65.
            // They are not recomputed from fSealOrderAmount, fAmout or the share counts.
            get { return sealTransactionRatio; }
            set { sealTransactionRatio = value; }
        }

        /// <summary>
        /// 封单占流通比
        /// </summary>
        public float fSealListRatio
        {
            get { return sealListRatio; }
            set { sealListRatio = value; }
        }

        /// <summary>
        /// 去年年末收盘价
        /// </summary>
        public float fYearPrevClose
        {
            get { return yearPrevClose; }
            set { yearPrevClose = value; }
        }

        /// <summary>
        /// 最近一年涨停数
        /// </summary>
        public int iYearUpLimitNum
        {
            // iYearUpLimitNum is an int count at tag 67, placed between the year-end close at 66
            // and the two limit amounts at 68 and 69.
            get { return yearUpLimitNum; }
            set { yearUpLimitNum = value; }
        }

        /// <summary>
        /// 昨日涨停最大封单金额
        /// </summary>
        public float fMaxLimit
        {
            // fMaxLimit and fMinLimit at tags 68 and 69 are independent floats. Nothing here
            // requires the minimum to be at most the maximum.
            get { return maxLimit; }
            set { maxLimit = value; }
        }

        /// <summary>
        /// 昨日涨停最小封单金额
        /// </summary>
        public float fMinLimit
        {
            get { return minLimit; }
            set { minLimit = value; }
        }

        /// <summary>
        /// 主力净流入/净利润比占比
        /// </summary>
        public float fZjlJlrRatio
        {
            get { return zjlJlrRatio; }
            set { zjlJlrRatio = value; }
        }

        /// <summary>
        /// 是否正股
        /// </summary>
        public int iIsOrthodox
        {
            // iIsOrthodox, iBullBear and iBullBearTrend are plain ints at tags 71 to 73, stored
            // and sent without any mapping to named values.
            get { return isOrthodox; }
            set { isOrthodox = value; }
        }

        /// <summary>
        /// 多空标签
        /// </summary>
        public int iBullBear
        {
            get { return bullBear; }
            set { bullBear = value; }
        }

        /// <summary>
        /// 多空趋势
        /// </summary>
        public int iBullBearTrend
        {
            get { return bullBearTrend; }
            set { bullBearTrend = value; }
        }

        /// <summary>
        /// 看空标签
        /// </summary>
        public stLongShortTag stShort
        {
            // stShort, stLong and stCaopan share the type stLongShortTag and sit at consecutive
            // tags 74, 75 and 76. Swapping two of them in only one of WriteTo or ReadFrom would
            // still compile and would silently exchange their contents.
            get { return shortTag; }
            set { shortTag = value; }
        }

        /// <summary>
        /// 看多标签
        /// </summary>
        public stLongShortTag stLong
        {
            get { return longTag; }
            set { longTag = value; }
        }

        /// <summary>
        /// 操盘手
        /// </summary>
        public stLongShortTag stCaopan
        {
            get { return caopanTag; }
            set { caopanTag = value; }
        }

        /// <summary>
        /// 游资字段
        /// </summary>
        public HotMoneyField stHotMoneyField
        {
            // stHotMoneyField and stForeignCapitalField are nested values at tags 77 and 78. Each
            // is read with its own type argument, which must match the type written at that tag.
            get { return hotMoneyField; }
            set { hotMoneyField = value; }
        }

        /// <summary>
        /// 机构字段
        /// </summary>
        public ForeignCapitalField stForeignCapitalField
        {
            get { return foreignCapitalField; }
            set { foreignCapitalField = value; }
        }

        /// <summary>
        /// 报表字段
        /// </summary>
        public Dictionary<int, ChangeStatField> mChangeStatField
        {
            // Like mSecAttr, this dictionary is shared by reference through the getter, so edits
            // made by callers reach WriteTo at tag 79. It is null on a fresh row.
            get { return changeStatField; }
            set { changeStatField = value; }
        }

        /// <summary>
        /// 股东户数
        /// </summary>
        public long lShareholderNum
        {
            // lShareholderNum and lAvgMarketValue are longs at tags 80 and 81. The average is
            // stored as sent, not computed from the count and a market value.
            get { return shareholderNum; }
            set { shareholderNum = value; }
        }

        /// <summary>
        /// 户均市值
        /// </summary>
        public long lAvgMarketValue
        {
            // lAvgMarketValue holds the highest tag, 81. A field added after it would take 82 and
            // must be added to WriteTo, ReadFrom and Display alike.
            get { return avgMarketValue; }
            set { avgMarketValue = value; }
        }
        #endregion


        #region 重写方法

        /// <summary>
        /// Serializes the row by writing every stored property, 82 calls in ascending tag order
        /// from 0 to 81. The derived fIncrease is not among them, so only its inputs fNow and
        /// fPreClose travel.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // All writes go through a new ProtocolEncodeStream constructed from es rather than
            // through es itself. NFQuoteSortReq.WriteTo uses the same construction.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);

            // Each Write pairs a value with its tag. The overload is picked by the property's
            // static type, so changing a property's type changes how that tag is encoded and needs
            // the matching change in ReadFrom.
            os.Write(this.sSecCode, 0);
            os.Write(this.sSecName, 1);
            os.Write(this.fNow, 2);
            os.Write(this.fOpen, 3);
            os.Write(this.fHigh, 4);
            os.Write(this.fLow, 5);
            os.Write(this.fPreClose, 6);
            os.Write(this.lVolume, 7);
            os.Write(this.fAmout, 8);
            os.Write(this.fCirculationmarketvalue, 9);
            os.Write(this.fTotalmarketvalue, 10);
            os.Write(this.fSuperInAmt, 11);
            os.Write(this.fSuperOutAmt, 12);
            os.Write(this.fBigInAmt, 13);
            os.Write(this.fBigOutAmt, 14);
            os.Write(this.fMidInAmt, 15);
            os.Write(this.fMidOutAmt, 16);
            os.Write(this.fSmallInAmt, 17);
            os.Write(this.fSmallOutAmt, 18);
            os.Write(this.fAppointment, 19);
            os.Write(this.fFiveMinChangeSpeed, 20);
            os.Write(this.fTenMinChangeSpeed, 21);
            os.Write(this.fFifteenMinChangeSpeed, 22);
            os.Write(this.fDay5Preclose, 23);
            os.Write(this.fDay10Preclose, 24);
            os.Write(this.fDay20Preclose, 25);
            os.Write(this.fDay30Preclose, 26);
            os.Write(this.fVolumeRatio, 27);
            // From tag 28 on, dictionaries and nested values are handed to Write as they stand. A
            // null still held in one of them reaches Write unchanged.
            os.Write(this.mSecAttr, 28);
            os.Write(this.stPlateInfo, 29);
            os.Write(this.stNFQuoteLeadRiseCode, 30);
            os.Write(this.iTime, 31);
            os.Write(this.fFhsl, 32);
            os.Write(this.fSyl, 33);
            os.Write(this.eSecStatus, 34);
            os.Write(this.lSuperInVol, 35);
            os.Write(this.lSuperOutVol, 36);
            os.Write(this.lBigInVol, 37);
            os.Write(this.lBigOutVol, 38);
            os.Write(this.lMidInVol, 39);
            os.Write(this.lMidOutVol, 40);
            os.Write(this.lSmallInVol, 41);
            os.Write(this.lSmallOutVol, 42);
            os.Write(this.sStockLimitUpInfo, 43);
            os.Write(this.lNowVolume, 44);
            os.Write(this.iTpFlag, 45);
            os.Write(this.lInside, 46);
            os.Write(this.lOutside, 47);
            os.Write(this.iFlatNum, 48);
            os.Write(this.iUpnum, 49);
            os.Write(this.iDownnum, 50);
            os.Write(this.iUpLimitNum, 51);
            // Tag 52 places the second lead-code value between the int breadth counts and the five
            // strings. Its position must stay the same in ReadFrom and Display.
            os.Write(this.stNFQuoteLeadRiseCodeTwo, 52);
            os.Write(this.sReason, 53);
            os.Write(this.sBusinessLeaderInfo, 54);
            os.Write(this.sFakeLeaderInfo, 55);
            os.Write(this.sRiseReason, 56);
            os.Write(this.sRiseKeyWord, 57);
            os.Write(this.fRelation, 58);
            os.Write(this.fPermiumRate, 59);
            os.Write(this.fHslZ, 60);
            os.Write(this.fRealCirculationvalue, 61);
            os.Write(this.lActualShares, 62);
            os.Write(this.fSealOrderAmount, 63);
            os.Write(this.fSealTransactionRadio, 64);
            os.Write(this.fSealListRatio, 65);
            os.Write(this.fYearPrevClose, 66);
            os.Write(this.iYearUpLimitNum, 67);
            os.Write(this.fMaxLimit, 68);
            os.Write(this.fMinLimit, 69);
            os.Write(this.fZjlJlrRatio, 70);
            os.Write(this.iIsOrthodox, 71);
            os.Write(this.iBullBear, 72);
            os.Write(this.iBullBearTrend, 73);
            // The three stLongShortTag values go out in the order short, long, operator at 74, 75
            // and 76. ReadFrom relies on that same order.
            os.Write(this.stShort, 74);
            os.Write(this.stLong, 75);
            os.Write(this.stCaopan, 76);
            os.Write(this.stHotMoneyField, 77);
            os.Write(this.stForeignCapitalField, 78);
            os.Write(this.mChangeStatField, 79);
            os.Write(this.lShareholderNum, 80);
            // This is the last write, tag 81. Any later field continues the numbering from here.
            os.Write(this.lAvgMarketValue, 81);
        }

        /// <summary>
        /// Fills the row by reading the same 82 tags in the same order as WriteTo and assigning
        /// each result back through its setter. Every call passes false as its last argument and
        /// none is skipped, so each property ends up holding whatever the stream returns for its
        /// tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Scalar, string and collection reads pass the property's current value along with the
            // tag. That value's static type selects the overload, and the returned value is what
            // the property keeps.
            this.sSecCode = _is.Read(this.sSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.fNow = _is.Read(this.fNow, 2, false);
            this.fOpen = _is.Read(this.fOpen, 3, false);
            this.fHigh = _is.Read(this.fHigh, 4, false);
            this.fLow = _is.Read(this.fLow, 5, false);
            this.fPreClose = _is.Read(this.fPreClose, 6, false);
            this.lVolume = _is.Read(this.lVolume, 7, false);
            this.fAmout = _is.Read(this.fAmout, 8, false);
            this.fCirculationmarketvalue = _is.Read(this.fCirculationmarketvalue, 9, false);
            this.fTotalmarketvalue = _is.Read(this.fTotalmarketvalue, 10, false);
            this.fSuperInAmt = _is.Read(this.fSuperInAmt, 11, false);
            this.fSuperOutAmt = _is.Read(this.fSuperOutAmt, 12, false);
            this.fBigInAmt = _is.Read(this.fBigInAmt, 13, false);
            this.fBigOutAmt = _is.Read(this.fBigOutAmt, 14, false);
            this.fMidInAmt = _is.Read(this.fMidInAmt, 15, false);
            this.fMidOutAmt = _is.Read(this.fMidOutAmt, 16, false);
            this.fSmallInAmt = _is.Read(this.fSmallInAmt, 17, false);
            this.fSmallOutAmt = _is.Read(this.fSmallOutAmt, 18, false);
            this.fAppointment = _is.Read(this.fAppointment, 19, false);
            this.fFiveMinChangeSpeed = _is.Read(this.fFiveMinChangeSpeed, 20, false);
            this.fTenMinChangeSpeed = _is.Read(this.fTenMinChangeSpeed, 21, false);
            this.fFifteenMinChangeSpeed = _is.Read(this.fFifteenMinChangeSpeed, 22, false);
            this.fDay5Preclose = _is.Read(this.fDay5Preclose, 23, false);
            this.fDay10Preclose = _is.Read(this.fDay10Preclose, 24, false);
            this.fDay20Preclose = _is.Read(this.fDay20Preclose, 25, false);
            this.fDay30Preclose = _is.Read(this.fDay30Preclose, 26, false);
            this.fVolumeRatio = _is.Read(this.fVolumeRatio, 27, false);
            // mSecAttr is read through the value-passing overload like the scalars, even though
            // its current value is null on a fresh row.
            this.mSecAttr = _is.Read(this.mSecAttr, 28, false);
            // Nested types use the generic Read<T>(tag, false), which takes no current value. The
            // type argument must match what WriteTo sent at tag 29.
            this.stPlateInfo = _is.Read<PlateInfo>(29, false);
            this.stNFQuoteLeadRiseCode = _is.Read<NFQuoteLeadCode>(30, false);
            this.iTime = _is.Read(this.iTime, 31, false);
            this.fFhsl = _is.Read(this.fFhsl, 32, false);
            this.fSyl = _is.Read(this.fSyl, 33, false);
            this.eSecStatus = _is.Read(this.eSecStatus, 34, false);
            this.lSuperInVol = _is.Read(this.lSuperInVol, 35, false);
            this.lSuperOutVol = _is.Read(this.lSuperOutVol, 36, false);
            this.lBigInVol = _is.Read(this.lBigInVol, 37, false);
            this.lBigOutVol = _is.Read(this.lBigOutVol, 38, false);
            this.lMidInVol = _is.Read(this.lMidInVol, 39, false);
            this.lMidOutVol = _is.Read(this.lMidOutVol, 40, false);
            this.lSmallInVol = _is.Read(this.lSmallInVol, 41, false);
            this.lSmallOutVol = _is.Read(this.lSmallOutVol, 42, false);
            this.sStockLimitUpInfo = _is.Read(this.sStockLimitUpInfo, 43, false);
            this.lNowVolume = _is.Read(this.lNowVolume, 44, false);
            this.iTpFlag = _is.Read(this.iTpFlag, 45, false);
            this.lInside = _is.Read(this.lInside, 46, false);
            this.lOutside = _is.Read(this.lOutside, 47, false);
            this.iFlatNum = _is.Read(this.iFlatNum, 48, false);
            this.iUpnum = _is.Read(this.iUpnum, 49, false);
            this.iDownnum = _is.Read(this.iDownnum, 50, false);
            this.iUpLimitNum = _is.Read(this.iUpLimitNum, 51, false);
            // Tag 52 reuses NFQuoteLeadCode as tag 30 does. Mixing up the two tag numbers would
            // swap the lead-code values without any type error.
            this.stNFQuoteLeadRiseCodeTwo = _is.Read<NFQuoteLeadCode>(52, false);
            this.sReason = _is.Read(this.sReason, 53, false);
            this.sBusinessLeaderInfo = _is.Read(this.sBusinessLeaderInfo, 54, false);
            this.sFakeLeaderInfo = _is.Read(this.sFakeLeaderInfo, 55, false);
            this.sRiseReason = _is.Read(this.sRiseReason, 56, false);
            this.sRiseKeyWord = _is.Read(this.sRiseKeyWord, 57, false);
            this.fRelation = _is.Read(this.fRelation, 58, false);
            this.fPermiumRate = _is.Read(this.fPermiumRate, 59, false);
            this.fHslZ = _is.Read(this.fHslZ, 60, false);
            this.fRealCirculationvalue = _is.Read(this.fRealCirculationvalue, 61, false);
            this.lActualShares = _is.Read(this.lActualShares, 62, false);
            this.fSealOrderAmount = _is.Read(this.fSealOrderAmount, 63, false);
            this.fSealTransactionRadio = _is.Read(this.fSealTransactionRadio, 64, false);
            this.fSealListRatio = _is.Read(this.fSealListRatio, 65, false);
            this.fYearPrevClose = _is.Read(this.fYearPrevClose, 66, false);
            this.iYearUpLimitNum = _is.Read(this.iYearUpLimitNum, 67, false);
            this.fMaxLimit = _is.Read(this.fMaxLimit, 68, false);
            this.fMinLimit = _is.Read(this.fMinLimit, 69, false);
            this.fZjlJlrRatio = _is.Read(this.fZjlJlrRatio, 70, false);
            this.iIsOrthodox = _is.Read(this.iIsOrthodox, 71, false);
            this.iBullBear = _is.Read(this.iBullBear, 72, false);
            this.iBullBearTrend = _is.Read(this.iBullBearTrend, 73, false);
            // The three stLongShortTag reads must keep tags 74, 75 and 76 in the same assignment
            // as WriteTo, since the compiler cannot catch a swap between same-typed values.
            this.stShort = _is.Read<stLongShortTag>(74, false);
            this.stLong = _is.Read<stLongShortTag>(75, false);
            this.stCaopan = _is.Read<stLongShortTag>(76, false);
            this.stHotMoneyField = _is.Read<HotMoneyField>(77, false);
            this.stForeignCapitalField = _is.Read<ForeignCapitalField>(78, false);
            // mChangeStatField goes back to the value-passing overload, unlike the nested reads
            // just before it, because it is a dictionary rather than a nested type.
            this.mChangeStatField = _is.Read(this.mChangeStatField, 79, false);
            this.lShareholderNum = _is.Read(this.lShareholderNum, 80, false);
            // This is the final read at tag 81, mirroring the last write. Both lists end at the
            // same tag.
            this.lAvgMarketValue = _is.Read(this.lAvgMarketValue, 81, false);
        }

        /// <summary>
        /// Appends a readable dump of the row to _os, one Display call per stored property in tag
        /// order. fIncrease is not shown. Labels are string literals, so renaming a property does
        /// not rename its label here.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // The displayer is constructed from the target builder and _level, and every call
            // below goes through it so the whole row is formatted at that one level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            // Each label repeats its property name as text, for example "sSecCode". Keep the
            // literal in step with the property if either changes.
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.fOpen, "fOpen");
            _ds.Display(this.fHigh, "fHigh");
            _ds.Display(this.fLow, "fLow");
            _ds.Display(this.fPreClose, "fPreClose");
            _ds.Display(this.lVolume, "lVolume");
            _ds.Display(this.fAmout, "fAmout");
            _ds.Display(this.fCirculationmarketvalue, "fCirculationmarketvalue");
            _ds.Display(this.fTotalmarketvalue, "fTotalmarketvalue");
            _ds.Display(this.fSuperInAmt, "fSuperInAmt");
            _ds.Display(this.fSuperOutAmt, "fSuperOutAmt");
            _ds.Display(this.fBigInAmt, "fBigInAmt");
            _ds.Display(this.fBigOutAmt, "fBigOutAmt");
            _ds.Display(this.fMidInAmt, "fMidInAmt");
            _ds.Display(this.fMidOutAmt, "fMidOutAmt");
            _ds.Display(this.fSmallInAmt, "fSmallInAmt");
            _ds.Display(this.fSmallOutAmt, "fSmallOutAmt");
            _ds.Display(this.fAppointment, "fAppointment");
            _ds.Display(this.fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
            _ds.Display(this.fTenMinChangeSpeed, "fTenMinChangeSpeed");
            _ds.Display(this.fFifteenMinChangeSpeed, "fFifteenMinChangeSpeed");
            _ds.Display(this.fDay5Preclose, "fDay5Preclose");
            _ds.Display(this.fDay10Preclose, "fDay10Preclose");
            _ds.Display(this.fDay20Preclose, "fDay20Preclose");
            _ds.Display(this.fDay30Preclose, "fDay30Preclose");
            _ds.Display(this.fVolumeRatio, "fVolumeRatio");
            _ds.Display(this.mSecAttr, "mSecAttr");
            // Nested values pass an explicit type argument, matching the generic reads in
            // ReadFrom, while scalars and dictionaries use the plain overload.
            _ds.Display<PlateInfo>(this.stPlateInfo, "stPlateInfo");
            _ds.Display<NFQuoteLeadCode>(this.stNFQuoteLeadRiseCode, "stNFQuoteLeadRiseCode");
            _ds.Display(this.iTime, "iTime");
            _ds.Display(this.fFhsl, "fFhsl");
            _ds.Display(this.fSyl, "fSyl");
            _ds.Display(this.eSecStatus, "eSecStatus");
            _ds.Display(this.lSuperInVol, "lSuperInVol");
            _ds.Display(this.lSuperOutVol, "lSuperOutVol");
            _ds.Display(this.lBigInVol, "lBigInVol");
            _ds.Display(this.lBigOutVol, "lBigOutVol");
            _ds.Display(this.lMidInVol, "lMidInVol");
            _ds.Display(this.lMidOutVol, "lMidOutVol");
            _ds.Display(this.lSmallInVol, "lSmallInVol");
            _ds.Display(this.lSmallOutVol, "lSmallOutVol");
            _ds.Display(this.sStockLimitUpInfo, "sStockLimitUpInfo");
            _ds.Display(this.lNowVolume, "lNowVolume");
            _ds.Display(this.iTpFlag, "iTpFlag");
            _ds.Display(this.lInside, "lInside");
            _ds.Display(this.lOutside, "lOutside");
            _ds.Display(this.iFlatNum, "iFlatNum");
            _ds.Display(this.iUpnum, "iUpnum");
            _ds.Display(this.iDownnum, "iDownnum");
            _ds.Display(this.iUpLimitNum, "iUpLimitNum");
            _ds.Display<NFQuoteLeadCode>(this.stNFQuoteLeadRiseCodeTwo, "stNFQuoteLeadRiseCodeTwo");
            _ds.Display(this.sReason, "sReason");
            _ds.Display(this.sBusinessLeaderInfo, "sBusinessLeaderInfo");
            _ds.Display(this.sFakeLeaderInfo, "sFakeLeaderInfo");
            _ds.Display(this.sRiseReason, "sRiseReason");
            _ds.Display(this.sRiseKeyWord, "sRiseKeyWord");
            _ds.Display(this.fRelation, "fRelation");
            _ds.Display(this.fPermiumRate, "fPermiumRate");
            _ds.Display(this.fHslZ, "fHslZ");
            _ds.Display(this.fRealCirculationvalue, "fRealCirculationvalue");
            _ds.Display(this.lActualShares, "lActualShares");
            _ds.Display(this.fSealOrderAmount, "fSealOrderAmount");
            _ds.Display(this.fSealTransactionRadio, "fSealTransactionRadio");
            _ds.Display(this.fSealListRatio, "fSealListRatio");
            _ds.Display(this.fYearPrevClose, "fYearPrevClose");
            _ds.Display(this.iYearUpLimitNum, "iYearUpLimitNum");
            _ds.Display(this.fMaxLimit, "fMaxLimit");
            _ds.Display(this.fMinLimit, "fMinLimit");
            _ds.Display(this.fZjlJlrRatio, "fZjlJlrRatio");
            _ds.Display(this.iIsOrthodox, "iIsOrthodox");
            _ds.Display(this.iBullBear, "iBullBear");
            _ds.Display(this.iBullBearTrend, "iBullBearTrend");
            _ds.Display<stLongShortTag>(this.stShort, "stShort");
            _ds.Display<stLongShortTag>(this.stLong, "stLong");
            _ds.Display<stLongShortTag>(this.stCaopan, "stCaopan");
            _ds.Display<HotMoneyField>(this.stHotMoneyField, "stHotMoneyField");
            _ds.Display<ForeignCapitalField>(this.stForeignCapitalField, "stForeignCapitalField");
            _ds.Display(this.mChangeStatField, "mChangeStatField");
            _ds.Display(this.lShareholderNum, "lShareholderNum");
            // This is the last label, for tag 81, keeping Display in the same order as WriteTo and
            // ReadFrom.
            _ds.Display(this.lAvgMarketValue, "lAvgMarketValue");
        }
        #endregion

        /// <summary>涨幅（%）：最新价对昨收</summary>
        public float fIncrease => fPreClose == 0 ? 0f : (fNow - fPreClose) / fPreClose * 100f;
    }

    /// <summary>
    /// 排序请求
    /// </summary>
    public sealed class NFQuoteSortReq : ProtocolStruct
    {
        #region .ctor

        /// <summary>
        /// Unlike the row, every int field here is set to 0 explicitly and vReqField to null, which
        /// are also the language defaults. A fresh request therefore carries all parameters zero
        /// and no field list.
        /// </summary>
        public NFQuoteSortReq() { }
        #endregion

        #region 字段

        /// <summary>
        /// 具体板块
        /// </summary>
        private int sortSet = 0;

        /// <summary>
        /// 排序字段
        /// </summary>
        private int sortField = 0;

        /// <summary>
        /// 排序方式
        /// </summary>
        private int sortDir = 0;

        /// <summary>
        /// 起始索引
        /// </summary>
        private int startIdx = 0;

        /// <summary>
        /// 想要的个数
        /// </summary>
        private int wantNum = 0;

        /// <summary>
        /// 请求字段
        /// </summary>
        private List<int> reqField = null;
        #endregion

        #region 属性

        /// <summary>
        /// 具体板块
        /// </summary>
        public int iSortSet
        {
            // iSortSet is a plain int. This type gives no meaning to particular values, so any int
            // is stored and written at tag 0.
            get { return sortSet; }
            set { sortSet = value; }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public int eSortField
        {
            // eSortField and eSortDir are typed int, not enums. Any value is stored and sent at
            // tags 1 and 2 with no mapping or range check.
            get { return sortField; }
            set { sortField = value; }
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        public int eSortDir
        {
            get { return sortDir; }
            set { sortDir = value; }
        }

        /// <summary>
        /// 起始索引
        /// </summary>
        public int iStartIdx
        {
            // iStartIdx and iWantNum are stored exactly as given. No range is applied here, so
            // zero or negative values are sent at tags 3 and 4 as they are.
            get { return startIdx; }
            set { startIdx = value; }
        }

        /// <summary>
        /// 想要的个数
        /// </summary>
        public int iWantNum
        {
            // iWantNum starts at 0 and nothing in this type raises it, so a request left unset is
            // written with a count of 0.
            get { return wantNum; }
            set { wantNum = value; }
        }

        /// <summary>
        /// 请求字段
        /// </summary>
        public List<int> vReqField
        {
            // The list is held by reference and null until assigned. Changing a list after
            // assigning it changes what WriteTo sends at tag 5.
            get { return reqField; }
            set { reqField = value; }
        }
        #endregion

        #region 重写方法

        /// <summary>
        /// Writes the six request parameters at tags 0 to 5 in ascending order, through a new
        /// ProtocolEncodeStream built from es as in the row's WriteTo.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);

            // The set, sort field and direction occupy tags 0 to 2. ReadFrom and Display use the
            // same numbering and order.
            os.Write(this.iSortSet, 0);
            os.Write(this.eSortField, 1);
            os.Write(this.eSortDir, 2);
            os.Write(this.iStartIdx, 3);
            os.Write(this.iWantNum, 4);
            // The field list goes last at tag 5. If it was never assigned, Write receives null.
            os.Write(this.vReqField, 5);
        }

        /// <summary>
        /// Reads tags 0 to 5 in the same order as WriteTo, passing each current value with false
        /// and assigning the results through the setters.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each result replaces the property outright, so defaults from the constructor survive
            // only as values passed into Read, not as separate fallbacks kept by this type.
            this.iSortSet = _is.Read(this.iSortSet, 0, false);
            this.eSortField = _is.Read(this.eSortField, 1, false);
            this.eSortDir = _is.Read(this.eSortDir, 2, false);
            this.iStartIdx = _is.Read(this.iStartIdx, 3, false);
            this.iWantNum = _is.Read(this.iWantNum, 4, false);
            // vReqField is read with its current value passed in, null on a fresh request, and
            // ends up holding whatever list the stream returns for tag 5.
            this.vReqField = _is.Read(this.vReqField, 5, false);
        }

        /// <summary>
        /// Appends a readable dump of the six request parameters to _os through a ProtocolDisplayer
        /// at the given _level, in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // A ProtocolDisplayer is built from the target builder and _level for this one
            // request, as the row's Display does.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iSortSet, "iSortSet");
            _ds.Display(this.eSortField, "eSortField");
            _ds.Display(this.eSortDir, "eSortDir");
            _ds.Display(this.iStartIdx, "iStartIdx");
            _ds.Display(this.iWantNum, "iWantNum");
            // The field list is shown last under the literal label "vReqField", matching its
            // position at tag 5 in both WriteTo and ReadFrom.
            _ds.Display(this.vReqField, "vReqField");
        }
        #endregion
    }
}
