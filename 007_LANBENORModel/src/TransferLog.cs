/*
 * Holds two shapes of a transfer-log record. TransferLog is a protocol struct whose ten fields are
 * written, read and displayed in one fixed order under tags 0 to 9, with prices as floats and the
 * creation time as a long. TransferLogListItem is a plain property bag with no serialization of
 * its own. Nearly every value in it is held as a string, including the prices, the transfer type
 * and the creation time. It also adds audit, deal, profit and ranking fields that TransferLog does
 * not have. Nothing shown converts one shape into the other.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    /// <summary>
    /// 转出入日志
    /// </summary>
    public sealed class TransferLog : ProtocolStruct
    {
        
        /// <summary>
        /// The string fields start as empty strings rather than null, so Write and Display get a
        /// non-null value unless a caller assigns null.
        /// </summary>
        private string _sTransferId = string.Empty;
        
        private string _sPoolId = string.Empty;
        
        /// <summary>
        /// Plain int with no range check; whatever value is set goes out under tag 2 unchanged.
        /// </summary>
        private int _iTransferType;
        
        private string _sSecCode = string.Empty;
        
        private string _sSecName = string.Empty;
        
        /// <summary>
        /// The three prices are single-precision floats with about seven significant digits, so a
        /// value such as 12.345 is held as the nearest float rather than exactly.
        /// </summary>
        private float _fBuyPrice;
        
        private float _fStopLoss;
        
        private float _fStopGain;
        
        private string _sSelectReason = string.Empty;
        
        /// <summary>
        /// A 64-bit long sent under tag 9 with no conversion on either side.
        /// </summary>
        private long _lCreateTime;
        
        /// <summary>
        /// Leaves every field at its initializer: strings empty, numbers zero.
        /// </summary>
        public TransferLog()
        {
        }
        
        public string sTransferId
        {
            get
            {
                return this._sTransferId;
            }
            set
            {
                this._sTransferId = value;
            }
        }
        
        public string sPoolId
        {
            get
            {
                return this._sPoolId;
            }
            set
            {
                this._sPoolId = value;
            }
        }
        
        public int iTransferType
        {
            get
            {
                return this._iTransferType;
            }
            set
            {
                this._iTransferType = value;
            }
        }
        
        public string sSecCode
        {
            get
            {
                return this._sSecCode;
            }
            set
            {
                this._sSecCode = value;
            }
        }
        
        public string sSecName
        {
            get
            {
                return this._sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }
        
        public float fBuyPrice
        {
            get
            {
                return this._fBuyPrice;
            }
            set
            {
                this._fBuyPrice = value;
            }
        }
        
        public float fStopLoss
        {
            get
            {
                return this._fStopLoss;
            }
            set
            {
                this._fStopLoss = value;
            }
        }
        
        public float fStopGain
        {
            get
            {
                return this._fStopGain;
            }
            set
            {
                this._fStopGain = value;
            }
        }
        
        public string sSelectReason
        {
            get
            {
                return this._sSelectReason;
            }
            set
            {
                this._sSelectReason = value;
            }
        }
        
        public long lCreateTime
        {
            get
            {
                return this._lCreateTime;
            }
            set
            {
                this._lCreateTime = value;
            }
        }
        
        /// <summary>
        /// Wraps the caller's stream in a new ProtocolEncodeStream and writes each field under its
        /// tag, 0 through 9. ReadFrom uses the same tag for the same field, so a tag changed on one
        /// side only would pair a value with the wrong property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTransferId, 0);
            _os.Write(this.sPoolId, 1);
            _os.Write(this.iTransferType, 2);
            _os.Write(this.sSecCode, 3);
            _os.Write(this.sSecName, 4);
            _os.Write(this.fBuyPrice, 5);
            _os.Write(this.fStopLoss, 6);
            _os.Write(this.fStopGain, 7);
            _os.Write(this.sSelectReason, 8);
            _os.Write(this.lCreateTime, 9);
        }
        
        /// <summary>
        /// Passes each field's current value to Read with its tag and stores the result. The static
        /// type of that value decides at compile time which Read overload runs: string, int, float
        /// or long. Each assignment replaces the old value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTransferId = _is.Read(this.sTransferId, 0, false);
            this.sPoolId = _is.Read(this.sPoolId, 1, false);
            this.iTransferType = _is.Read(this.iTransferType, 2, false);
            this.sSecCode = _is.Read(this.sSecCode, 3, false);
            this.sSecName = _is.Read(this.sSecName, 4, false);
            this.fBuyPrice = _is.Read(this.fBuyPrice, 5, false);
            this.fStopLoss = _is.Read(this.fStopLoss, 6, false);
            this.fStopGain = _is.Read(this.fStopGain, 7, false);
            this.sSelectReason = _is.Read(this.sSelectReason, 8, false);
            this.lCreateTime = _is.Read(this.lCreateTime, 9, false);
        }
        
        /// <summary>
        /// Builds one ProtocolDisplayer over the caller's builder at the given level and lists
        /// every field, labelled with its property name, in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTransferId, "sTransferId");
            _ds.Display(this.sPoolId, "sPoolId");
            _ds.Display(this.iTransferType, "iTransferType");
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fBuyPrice, "fBuyPrice");
            _ds.Display(this.fStopLoss, "fStopLoss");
            _ds.Display(this.fStopGain, "fStopGain");
            _ds.Display(this.sSelectReason, "sSelectReason");
            _ds.Display(this.lCreateTime, "lCreateTime");
        }
    }

    /// <summary>
    /// 转出入日志标准数据
    /// </summary>
    public class TransferLogListItem
    {
        /// <summary>
        /// Unlike TransferLog, these backing fields have no initializers, so every string property
        /// returns null until set and day returns 0.
        /// </summary>
        private string _auditingStatus;
        private string _auditingTime;
        private string _autoPrice;
        private string _costPrice;
        /// <summary>
        /// The only non-string field in this class.
        /// </summary>
        private int _day;
        private string _dealTime;
        private string _entrustPrice;
        /// <summary>
        /// These share names with TransferLog's fBuyPrice and fStopLoss but are strings here, so
        /// moving a value between the two types needs a conversion that this class does not
        /// perform.
        /// </summary>
        private string _fBuyPrice;
        private string _fStopLoss;
        private string _highProfitRate;
        private string _highProfitTime;
        private string _hyRanking;
        /// <summary>
        /// A string here, while TransferLog holds the transfer type as an int.
        /// </summary>
        private string _iTransferType;
        /// <summary>
        /// A string here, while TransferLog holds the creation time as a long.
        /// </summary>
        private string _lCreateTime;
        private string _overallScoreByMarket;
        private string _position;
        private string _positionControl;
        private string _sPoolId;
        private string _sSecCode;
        private string _sSecName;
        private string _sSelectReason;
        /// <summary>
        /// Two separate identifiers are kept, sTransferId and selectSecId; nothing in this class
        /// links or checks them against each other.
        /// </summary>
        private string _sTransferId;
        private string _selectSecId;
        /// <summary>
        /// Separate from fBuyPrice, whose comment says it can hold either price; the class does not
        /// keep the two in step.
        /// </summary>
        private string _sellPrice;
        private string _totalHYStocks;
        private string _totalIncrease;
        private string _transferOutTime;

        /// <summary>
        /// 审计状态
        /// </summary>
        public string auditingStatus
        {
            // Like every property in this class, a plain get and set with no validation or
            // trimming, so null and empty strings are stored as given.
            get { return _auditingStatus; }
            set { _auditingStatus = value; }
        }

        /// <summary>
        /// 审计时间
        /// </summary>
        public string auditingTime
        {
            get { return _auditingTime; }
            set { _auditingTime = value; }
        }

        /// <summary>
        /// 自动执行标志
        /// </summary>
        public string autoPrice
        {
            get { return _autoPrice; }
            set { _autoPrice = value; }
        }

        /// <summary>
        /// 成本价
        /// </summary>
        public string costPrice
        {
            get { return _costPrice; }
            set { _costPrice = value; }
        }

        /// <summary>
        /// 天数
        /// </summary>
        public int day
        {
            // Any int is accepted, including zero and negative values.
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        public string dealTime
        {
            get { return _dealTime; }
            set { _dealTime = value; }
        }

        /// <summary>
        /// 委托价
        /// </summary>
        public string entrustPrice
        {
            get { return _entrustPrice; }
            set { _entrustPrice = value; }
        }

        /// <summary>
        /// 买入价格或卖出价格
        /// </summary>
        public string fBuyPrice
        {
            get { return _fBuyPrice; }
            set { _fBuyPrice = value; }
        }

        /// <summary>
        /// 止损或减仓
        /// </summary>
        public string fStopLoss
        {
            get { return _fStopLoss; }
            set { _fStopLoss = value; }
        }

        /// <summary>
        /// 最高获利
        /// </summary>
        public string highProfitRate
        {
            get { return _highProfitRate; }
            set { _highProfitRate = value; }
        }

        /// <summary>
        /// 最高获利时间
        /// </summary>
        public string highProfitTime
        {
            get { return _highProfitTime; }
            set { _highProfitTime = value; }
        }

        /// <summary>
        /// 盈利排名
        /// </summary>
        public string hyRanking
        {
            get { return _hyRanking; }
            set { _hyRanking = value; }
        }

        /// <summary>
        /// 转入转出类型
        /// </summary>
        public string iTransferType
        {
            get { return _iTransferType; }
            set { _iTransferType = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string lCreateTime
        {
            get { return _lCreateTime; }
            set { _lCreateTime = value; }
        }

        /// <summary>
        /// 报送用字段：（仅在构造评分实体时需要）
        /// </summary>
        public string overallScoreByMarket
        {
            get { return _overallScoreByMarket; }
            set { _overallScoreByMarket = value; }
        }

        /// <summary>
        /// 持仓
        /// </summary>
        public string position
        {
            // Held as text, so any numeric meaning has to be parsed by whoever reads it.
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// 仓位控制
        /// </summary>
        public string positionControl
        {
            get { return _positionControl; }
            set { _positionControl = value; }
        }

        /// <summary>
        /// 股票池ID
        /// </summary>
        public string sPoolId
        {
            get { return _sPoolId; }
            set { _sPoolId = value; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }

        /// <summary>
        /// 证券名字
        /// </summary>
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        /// <summary>
        /// 报送用字段：（仅在构造评分实体时需要）
        /// </summary>
        public string sSelectReason
        {
            get { return _sSelectReason; }
            set { _sSelectReason = value; }
        }

        /// <summary>
        /// 转入转出id
        /// </summary>
        public string sTransferId
        {
            get { return _sTransferId; }
            set { _sTransferId = value; }
        }

        /// <summary>
        /// 选出股票id
        /// </summary>
        public string selectSecId
        {
            get { return _selectSecId; }
            set { _selectSecId = value; }
        }

        /// <summary>
        /// 卖出价格
        /// </summary>
        public string sellPrice
        {
            get { return _sellPrice; }
            set { _sellPrice = value; }
        }

        /// <summary>
        /// 总盈利个股
        /// </summary>
        public string totalHYStocks
        {
            get { return _totalHYStocks; }
            set { _totalHYStocks = value; }
        }

        /// <summary>
        /// 累计收益
        /// </summary>
        public string totalIncrease
        {
            get { return _totalIncrease; }
            set { _totalIncrease = value; }
        }

        /// <summary>
        /// 转实盘时间
        /// </summary>
        public string transferOutTime
        {
            get { return _transferOutTime; }
            set { _transferOutTime = value; }
        }
    }
}
#pragma warning restore 1591
