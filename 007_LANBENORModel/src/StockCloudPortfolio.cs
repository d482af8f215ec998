/*
 * Message types exchanged with a stock-screening service. Each one is a ProtocolStruct that
 * writes, reads and prints its own fields under fixed integer tags. StockCallAuctionReq sends a
 * single date. StockCallAuctionRsp and StockCallAuctionAndLimitUpRsp answer with lists of
 * StockCallAuctionPlateItem, and each plate item holds the StockCallAuctionItem rows that belong
 * to it, so a decoded answer nests stock rows inside plates inside the response. StockChipDist is
 * a price and ratio pair. The KDJ and MACD parameter types travel in lists inside their Rsp
 * wrappers, together with a return code and message. In every type shown here, WriteTo and
 * ReadFrom give each field the same tag, and Display labels each field with its property name.
 */
using System.Collections.Generic;
using Protocol = LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 打板老手发、板战法、首板掘金、首阴博弈 响应
    /// </summary>
    public sealed class StockCallAuctionAndLimitUpRsp : Protocol.ProtocolStruct
    {
        /// <summary>
        /// First list of plate groups, under tag 0. It has no initialiser, so it is null until
        /// assigned or decoded, while the string fields of this class start as string.Empty.
        /// </summary>
        private List<StockCallAuctionPlateItem> stockCallAuction;
        public List<StockCallAuctionPlateItem> vStockCallAuction
        {
            get { return stockCallAuction; }
            set { stockCallAuction = value; }
        }
        /// <summary>
        /// Second list of plate groups, with the same StockCallAuctionPlateItem shape as the first.
        /// The two lists differ only by tag (0 versus 1). If WriteTo and ReadFrom disagreed on
        /// these two numbers, the two lists would come back swapped.
        /// </summary>
        private List<StockCallAuctionPlateItem> limitUpExp;
        public List<StockCallAuctionPlateItem> vLimitUpExp
        {
            get { return limitUpExp; }
            set { limitUpExp = value; }
        }
        /// <summary>
        /// Status code of the response. As an int field it reads 0 until it is set or decoded.
        /// </summary>
        private int retCode;
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }
        /// <summary>
        /// Starts as string.Empty, so a freshly constructed response holds an empty message rather
        /// than null.
        /// </summary>
        private string retMsg = string.Empty;
        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }
        /// <summary>
        /// Only chains to the base constructor. The field initialisers still run, so the message is
        /// empty and both lists are null right after construction.
        /// </summary>
        public StockCallAuctionAndLimitUpRsp() : base() { }
        /// <summary>
        /// Writes the four fields in tag order 0 to 3: the two plate lists, then the return code,
        /// then the message.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            // All writes go to a new stream built around the caller's es, not to es directly.
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write<StockCallAuctionPlateItem>(this.vStockCallAuction, 0);
            __es.Write<StockCallAuctionPlateItem>(this.vLimitUpExp, 1);
            __es.Write(this.iRetCode, 2);
            __es.Write(this.sRetMsg, 3);
        }
        /// <summary>
        /// Decodes the same tags 0 to 3 that WriteTo uses. Each Read call receives the field's
        /// current value, its tag and false, and the call's result is stored back into the field.
        /// </summary>
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.vStockCallAuction = _is.Read<StockCallAuctionPlateItem>(this.vStockCallAuction, 0, false);
            this.vLimitUpExp = _is.Read<StockCallAuctionPlateItem>(this.vLimitUpExp, 1, false);
            this.iRetCode = _is.Read(this.iRetCode, 2, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 3, false);
        }
        /// <summary>
        /// Appends a readable dump to _os at indentation _level. The label strings match the
        /// property names, so renaming a property leaves the old label here unless it is changed
        /// too.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display<StockCallAuctionPlateItem>(this.vStockCallAuction, "vStockCallAuction");
            _ds.Display<StockCallAuctionPlateItem>(this.vLimitUpExp, "vLimitUpExp");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
    /// <summary>
    /// 打板老手发、板战法、首板掘金、首阴博弈
    /// </summary>
    public sealed class StockCallAuctionItem : Protocol.ProtocolStruct
    {
        /// <summary>
        /// Every string field of a stock row starts as string.Empty and every numeric field starts
        /// at zero, so a newly built row holds no null strings.
        /// </summary>
        private string plateCode = string.Empty;
        /// <summary>
        /// 板块代码
        /// </summary>
        public string sPlateCode
        {
            get { return plateCode; }
            set { plateCode = value; }
        }
        private string plateName = string.Empty;
        /// <summary>
        /// 板块名称
        /// </summary>
        public string sPlateName
        {
            get { return plateName; }
            set { plateName = value; }
        }
        private string stockCode = string.Empty;
        /// <summary>
        /// 个股代码
        /// </summary>
        public string sStockCode
        {
            get { return stockCode; }
            set { stockCode = value; }
        }
        private string stockName = string.Empty;
        /// <summary>
        /// 个股名称
        /// </summary>
        public string sStockName
        {
            get { return stockName; }
            set { stockName = value; }
        }
        private double openRise;
        /// <summary>
        /// 竞价涨幅
        /// </summary>
        public double dOpenRise
        {
            get { return openRise; }
            set { openRise = value; }
        }
        private double currentRise;
        /// <summary>
        /// 当前涨幅
        /// </summary>
        public double dCurrentRise
        {
            get { return currentRise; }
            set { currentRise = value; }
        }
        private string dragonLevel = string.Empty;
        /// <summary>
        /// 龙头等级
        /// </summary>
        public string sDragonLevel
        {
            get { return dragonLevel; }
            set { dragonLevel = value; }
        }
        /// <summary>
        /// The type code is a string, so callers must compare it with the text "1" or "2", not with
        /// the integers.
        /// </summary>
        private string type = string.Empty;
        /// <summary>
        /// 1打板老手发 2板战法
        /// </summary>
        public string sType
        {
            get { return type; }
            set { type = value; }
        }
        private string publishDate = string.Empty;
        /// <summary>
        /// 发布日期
        /// </summary>
        public string sPublishDate
        {
            get { return publishDate; }
            set { publishDate = value; }
        }
        /// <summary>
        /// The status code is also text, so its documented value 0 arrives as the string "0".
        /// </summary>
        private string status = string.Empty;
        /// <summary>
        /// 0集合竞价（当日竞价日期尚未出结果，第二人去及以后显示上一日结果）
        /// </summary>
        public string sStatus
        {
            get { return status; }
            set { status = value; }
        }
        private double volumeRatio;
        /// <summary>
        /// 成交额放量倍数
        /// </summary>
        public double dVolumeRatio
        {
            get { return volumeRatio; }
            set { volumeRatio = value; }
        }
        private double circulationMarketValue;
        /// <summary>
        /// 流通市值
        /// </summary>
        public double dCirculationmarketvalue
        {
            get { return circulationMarketValue; }
            set { circulationMarketValue = value; }
        }
        private double netAmtLargeUnit;
        /// <summary>
        /// 大单净额
        /// </summary>
        public double dNetAmtLargeUnit
        {
            get { return netAmtLargeUnit; }
            set { netAmtLargeUnit = value; }
        }
        /// <summary>
        /// The numeric widths here are mixed. The change at selection time is a float and the
        /// selection time is a long, while the other numbers are double. Each value is passed to
        /// Write and Read with its own type, so changing a field's type changes what is written
        /// under its tag.
        /// </summary>
        private float chosenChange;
        /// <summary>
        /// 选股时涨跌幅
        /// </summary>
        public float fChosenChange
        {
            get { return chosenChange; }
            set { chosenChange = value; }
        }
        private long chosenTime;
        /// <summary>
        /// 选股时间
        /// </summary>
        public long lChosenTime
        {
            get { return chosenTime; }
            set { chosenTime = value; }
        }
        /// <summary>
        /// Parameterless constructor that chains to the base. The initialisers above set the
        /// strings to empty.
        /// </summary>
        public StockCallAuctionItem() : base() { }
        /// <summary>
        /// Writes all fifteen fields under tags 0 to 14 in declaration order: plate code and name,
        /// stock code and name, the two rises, level, type, date and status, then volume ratio,
        /// market value, net amount, chosen change and chosen time.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.sPlateCode, 0);
            __es.Write(this.sPlateName, 1);
            __es.Write(this.sStockCode, 2);
            __es.Write(this.sStockName, 3);
            __es.Write(this.dOpenRise, 4);
            __es.Write(this.dCurrentRise, 5);
            __es.Write(this.sDragonLevel, 6);
            __es.Write(this.sType, 7);
            __es.Write(this.sPublishDate, 8);
            __es.Write(this.sStatus, 9);
            __es.Write(this.dVolumeRatio, 10);
            __es.Write(this.dCirculationmarketvalue, 11);
            __es.Write(this.dNetAmtLargeUnit, 12);
            __es.Write(this.fChosenChange, 13);
            __es.Write(this.lChosenTime, 14);
        }
        /// <summary>
        /// Reads the same fifteen tags, 0 to 14, in the same order. A new field would need the next
        /// free tag, 15, in WriteTo, ReadFrom and Display together, so that existing tags keep
        /// their meaning.
        /// </summary>
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(sPlateCode, 0, false);
            this.sPlateName = _is.Read(sPlateName, 1, false);
            this.sStockCode = _is.Read(sStockCode, 2, false);
            this.sStockName = _is.Read(sStockName, 3, false);
            this.dOpenRise = _is.Read(dOpenRise, 4, false);
            this.dCurrentRise = _is.Read(dCurrentRise, 5, false);
            this.sDragonLevel = _is.Read(sDragonLevel, 6, false);
            this.sType = _is.Read(sType, 7, false);
            this.sPublishDate = _is.Read(sPublishDate, 8, false);
            this.sStatus = _is.Read(sStatus, 9, false);
            this.dVolumeRatio = _is.Read(dVolumeRatio, 10, false);
            this.dCirculationmarketvalue = _is.Read(dCirculationmarketvalue, 11, false);
            this.dNetAmtLargeUnit = _is.Read(dNetAmtLargeUnit, 12, false);
            this.fChosenChange = _is.Read(fChosenChange, 13, false);
            this.lChosenTime = _is.Read(lChosenTime, 14, false);
        }
        /// <summary>
        /// Prints the same fifteen fields. The label for market value keeps the property's exact
        /// spelling, dCirculationmarketvalue.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.sPlateName, "sPlateName");
            _ds.Display(this.sStockCode, "sStockCode");
            _ds.Display(this.sStockName, "sStockName");
            _ds.Display(this.dOpenRise, "dOpenRise");
            _ds.Display(this.dCurrentRise, "dCurrentRise");
            _ds.Display(this.sDragonLevel, "sDragonLevel");
            _ds.Display(this.sType, "sType");
            _ds.Display(this.sPublishDate, "sPublishDate");
            _ds.Display(this.sStatus, "sStatus");
            _ds.Display(this.dVolumeRatio, "dVolumeRatio");
            _ds.Display(this.dCirculationmarketvalue, "dCirculationmarketvalue");
            _ds.Display(this.dNetAmtLargeUnit, "dNetAmtLargeUnit");
            _ds.Display(this.fChosenChange, "fChosenChange");
            _ds.Display(this.lChosenTime, "lChosenTime");
        }
    }
    /// <summary>
    /// 打板老手发、板战法、首板掘金、首阴博弈
    /// </summary>
    public sealed class StockCallAuctionPlateItem : Protocol.ProtocolStruct
    {
        /// <summary>
        /// Groups stock rows by plate: a code, a name and the rows below it. For example, an answer
        /// with two plates of three stocks each holds two of these objects, each with a three-row
        /// vCallAuction.
        /// </summary>
        private string plateCode = string.Empty;
        /// <summary>
        /// 板块代码
        /// </summary>
        public string sPlateCode
        {
            get { return plateCode; }
            set { plateCode = value; }
        }
        private string plateName = string.Empty;
        /// <summary>
        /// 板块名称
        /// </summary>
        public string sPlateName
        {
            get { return plateName; }
            set { plateName = value; }
        }
        /// <summary>
        /// Stock rows of this plate. There is no initialiser, so the list is null until set or
        /// decoded, and code that walks it needs to handle null.
        /// </summary>
        private List<StockCallAuctionItem> callAuction;
        public List<StockCallAuctionItem> vCallAuction
        {
            get { return callAuction; }
            set { callAuction = value; }
        }
        public StockCallAuctionPlateItem() : base() { }
        /// <summary>
        /// Writes the code and name under tags 0 and 1, then the nested list of
        /// StockCallAuctionItem rows under tag 2.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.sPlateCode, 0);
            __es.Write(this.sPlateName, 1);
            __es.Write<StockCallAuctionItem>(this.vCallAuction, 2);
        }
        /// <summary>
        /// Mirrors WriteTo: tags 0 and 1 for the two strings and tag 2 for the nested row list,
        /// which replaces whatever list was there before.
        /// </summary>
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(sPlateCode, 0, false);
            this.sPlateName = _is.Read(sPlateName, 1, false);
            this.vCallAuction = _is.Read<StockCallAuctionItem>(this.vCallAuction, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.sPlateName, "sPlateName");
            _ds.Display<StockCallAuctionItem>(this.vCallAuction, "vCallAuction");
        }
    }
    /// <summary>
    /// 打板老手发、板战法、首板掘金、首阴博弈 请求
    /// </summary>
    public sealed class StockCallAuctionReq : Protocol.ProtocolStruct
    {
        /// <summary>
        /// The screening date is the request's only field, written and read under tag 0. This type
        /// passes it on as text and does not check its format.
        /// </summary>
        private string date = string.Empty;
        /// <summary>
        /// 选股日期
        /// </summary>
        public string sDate
        {
            get { return date; }
            set { date = value; }
        }
        public StockCallAuctionReq() : base() { }
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.sDate, 0);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(sDate, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
        }
    }
    /// <summary>
    /// 打板老手发、板战法、首板掘金、首阴博弈 响应
    /// </summary>
    public sealed class StockCallAuctionRsp : Protocol.ProtocolStruct
    {
        /// <summary>
        /// Plate groups of the answer, under tag 0, null until set or decoded. This response
        /// carries one list, so its code and message sit at tags 1 and 2, whereas
        /// StockCallAuctionAndLimitUpRsp uses 2 and 3.
        /// </summary>
        private List<StockCallAuctionPlateItem> plateAndStock;
        public List<StockCallAuctionPlateItem> vPlateAndStock
        {
            get { return plateAndStock; }
            set { plateAndStock = value; }
        }
        private int retCode;
        /// <summary>
        /// 0 成功
        /// </summary>
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }
        private string retMsg = string.Empty;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }
        public StockCallAuctionRsp() : base() { }
        /// <summary>
        /// Writes the list, code and message under tags 0, 1 and 2. ReadFrom below uses the same
        /// numbering, so a change here must be made there too.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write<StockCallAuctionPlateItem>(this.vPlateAndStock, 0);
            __es.Write(this.iRetCode, 1);
            __es.Write(this.sRetMsg, 2);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.vPlateAndStock = _is.Read<StockCallAuctionPlateItem>(this.vPlateAndStock, 0, false);
            this.iRetCode = _is.Read(iRetCode, 1, false);
            this.sRetMsg = _is.Read(sRetMsg, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display<StockCallAuctionPlateItem>(this.vPlateAndStock, "vPlateAndStock");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
    /// <summary>
    /// 个股筹码数据
    /// </summary>
    public sealed class StockChipDist : Protocol.ProtocolStruct
    {
        /// <summary>
        /// One point of a chip distribution: a price and its ratio, both floats, under tags 0 and
        /// 1.
        /// </summary>
        private float price;
        /// <summary>
        /// 价格
        /// </summary>
        public float fPrice
        {
            get { return price; }
            set { price = value; }
        }
        private float per;
        /// <summary>
        /// 相对于收盘价的筹码比例
        /// </summary>
        public float fPer
        {
            get { return per; }
            set { per = value; }
        }
        public StockChipDist() : base() { }
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.fPrice, 0);
            __es.Write(this.fPer, 1);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.fPrice = _is.Read(fPrice, 0, false);
            this.fPer = _is.Read(fPer, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.fPrice, "fPrice");
            _ds.Display(this.fPer, "fPer");
        }
    }
    /// <summary>
    /// 策略参数KDJ
    /// </summary>
    public sealed class StockCloudParamKDJ : Protocol.ProtocolStruct
    {
        /// <summary>
        /// The three KDJ parameters are stored as double, not int, and all start at zero.
        /// </summary>
        private double n;
        /// <summary>
        /// N
        /// </summary>
        public double dN
        {
            get { return n; }
            set { n = value; }
        }
        private double m1;
        /// <summary>
        /// M1
        /// </summary>
        public double dM1
        {
            get { return m1; }
            set { m1 = value; }
        }
        private double m2;
        /// <summary>
        /// M2
        /// </summary>
        public double dM2
        {
            get { return m2; }
            set { m2 = value; }
        }
        public StockCloudParamKDJ() : base() { }
        /// <summary>
        /// Tags here start at 1, not 0: N is tag 1, M1 tag 2 and M2 tag 3. ReadFrom uses the same
        /// numbers, so nothing in this type is written under tag 0.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.dN, 1);
            __es.Write(this.dM1, 2);
            __es.Write(this.dM2, 3);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.dN = _is.Read(dN, 1, false);
            this.dM1 = _is.Read(dM1, 2, false);
            this.dM2 = _is.Read(dM2, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.dN, "dN");
            _ds.Display(this.dM1, "dM1");
            _ds.Display(this.dM2, "dM2");
        }
    }
    /// <summary>
    /// 策略参数KDJ
    /// </summary>
    public sealed class StockCloudParamKDJRsp : Protocol.ProtocolStruct
    {
        /// <summary>
        /// List of KDJ parameter sets under tag 1. Like its element type, this response leaves tag
        /// 0 unused and puts the code and message at 2 and 3.
        /// </summary>
        private List<StockCloudParamKDJ> kdjParam;
        public List<StockCloudParamKDJ> vKDJParam
        {
            get { return kdjParam; }
            set { kdjParam = value; }
        }
        private int retCode;
        /// <summary>
        /// 0表示成功
        /// </summary>
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }
        private string retMsg = string.Empty;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }
        public StockCloudParamKDJRsp() : base() { }
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write<StockCloudParamKDJ>(this.vKDJParam, 1);
            __es.Write(this.iRetCode, 2);
            __es.Write(this.sRetMsg, 3);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.vKDJParam = _is.Read<StockCloudParamKDJ>(this.vKDJParam, 1, false);
            this.iRetCode = _is.Read(iRetCode, 2, false);
            this.sRetMsg = _is.Read(sRetMsg, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display<StockCloudParamKDJ>(this.vKDJParam, "vKDJParam");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
    /// <summary>
    /// 策略参数MACD
    /// </summary>
    public sealed class StockCloudParamMACD : Protocol.ProtocolStruct
    {
        /// <summary>
        /// The short, long and mid MACD parameters are kept as double. WriteTo puts them under tags
        /// 1 to 3 and leaves tag 0 unused, the same layout as the KDJ parameters.
        /// </summary>
        private double fShort;
        /// <summary>
        /// FSHORT
        /// </summary>
        public double dFSHORT
        {
            get { return fShort; }
            set { fShort = value; }
        }
        private double fLong;
        /// <summary>
        /// FLONG
        /// </summary>
        public double dFLONG
        {
            get { return fLong; }
            set { fLong = value; }
        }
        private double fMid;
        /// <summary>
        /// FMID
        /// </summary>
        public double dFMID
        {
            get { return fMid; }
            set { fMid = value; }
        }
        public StockCloudParamMACD() : base() { }
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write(this.dFSHORT, 1);
            __es.Write(this.dFLONG, 2);
            __es.Write(this.dFMID, 3);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.dFSHORT = _is.Read(dFSHORT, 1, false);
            this.dFLONG = _is.Read(dFLONG, 2, false);
            this.dFMID = _is.Read(dFMID, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display(this.dFSHORT, "dFSHORT");
            _ds.Display(this.dFLONG, "dFLONG");
            _ds.Display(this.dFMID, "dFMID");
        }
    }
    /// <summary>
    /// 策略参数MACD
    /// </summary>
    public sealed class StockCloudParamMACDRsp : Protocol.ProtocolStruct
    {
        /// <summary>
        /// List of MACD parameter sets. It is null until set or decoded.
        /// </summary>
        private List<StockCloudParamMACD> macdParam;
        public List<StockCloudParamMACD> vMACDParam
        {
            get { return macdParam; }
            set { macdParam = value; }
        }
        private int retCode;
        /// <summary>
        /// 0表示成功
        /// </summary>
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }
        private string retMsg = string.Empty;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }
        public StockCloudParamMACDRsp() : base() { }
        /// <summary>
        /// This response writes its list at tag 0 and its code and message at 2 and 3, leaving tag
        /// 1 unused. That differs from the KDJ response, which puts its list at tag 1. ReadFrom
        /// matches these numbers, so any change must be made in both methods.
        /// </summary>
        public override void WriteTo(Protocol.ProtocolEncodeStream es)
        {
            Protocol::ProtocolEncodeStream __es = new Protocol.ProtocolEncodeStream(es);
            __es.Write<StockCloudParamMACD>(this.vMACDParam, 0);
            __es.Write(this.iRetCode, 2);
            __es.Write(this.sRetMsg, 3);
        }
        public override void ReadFrom(Protocol.ProtocolDecodeStream _is)
        {
            this.vMACDParam = _is.Read<StockCloudParamMACD>(this.vMACDParam, 0, false);
            this.iRetCode = _is.Read(iRetCode, 2, false);
            this.sRetMsg = _is.Read(sRetMsg, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Protocol::ProtocolDisplayer _ds = new Protocol::ProtocolDisplayer(_os, _level);
            _ds.Display<StockCloudParamMACD>(this.vMACDParam, "vMACDParam");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
}
