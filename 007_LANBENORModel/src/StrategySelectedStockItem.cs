/*
 * Holds one stock picked by a strategy: code and name, the pick date, current and entry prices,
 * maximum and current rise, the strategy ID, best holding days and exit date. WriteTo sends the
 * ten fields under tags 0 to 9 in declaration order, ReadFrom reads them back through the setters
 * under the same tags, and Display lists each with its property name. Nothing is computed here;
 * every figure comes from the stream or from a caller.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///已选股票信息
    /// </summary>
    public sealed class StrategySelectedStockItem : ProtocolStruct
    {
        
        /// <summary> 代码,对应client堆 SecurityData </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary> 名称,对SecurityData  </summary>
        private string _sSecName = string.Empty;
        /// <summary> 选股日期 </summary>
        private string _sDate = string.Empty;
        /// <summary> 当前价格 </summary>
        private double _dCurrentPrice = 0;
        /// <summary> 入选价 </summary>
        private double _dChosenPrice = 0;
        /// <summary> 最大涨幅 </summary>
        private double _dMaxRise = 0;
        /// <summary> 策略ID </summary>
        private string _sStrategyId = string.Empty;
        /// <summary> 最佳持仓天数 </summary>
        private string _sBestHoldDays = string.Empty;
        /// <summary> 出场日期 </summary>
        private string _sSaleDate = string.Empty;
        /// <summary> 当前涨幅 </summary>
        private double _dCurrentRise = 0;
        /// <summary>
        /// 已选股票信息
        /// </summary>
        public StrategySelectedStockItem() { }
        /// <summary>
        /// 代码,对应client堆 SecurityData
        /// </summary>
        public string sDtSecCode
        {
            set { _sDtSecCode = value; }
            get { return _sDtSecCode; }
        }
        /// <summary>
        /// 名称,对SecurityData 
        /// </summary>
        public string sSecName
        {
            set { _sSecName = value; }
            get { return _sSecName; }
        }
        /// <summary>
        /// 选股日期
        /// </summary>
        public string sDate
        {
            set { _sDate = value; }
            get { return _sDate; }
        }
        /// <summary>
        /// 当前价格
        /// </summary>
        public double dCurrentPrice
        {
            set { _dCurrentPrice = value; }
            get { return _dCurrentPrice; }
        }
        /// <summary>
        /// 入选价
        /// </summary>
        public double dChosenPrice
        {
            set { _dChosenPrice = value; }
            get { return _dChosenPrice; }
        }
        /// <summary>
        /// 最大涨幅
        /// </summary>
        public double dMaxRise
        {
            set { _dMaxRise = value; }
            get { return _dMaxRise; }
        }
        /// <summary>
        /// 策略ID
        /// </summary>
        public string sStrategyId
        {
            set { _sStrategyId = value; }
            get { return _sStrategyId; }
        }
        /// <summary>
        /// 最佳持仓天数
        /// </summary>
        public string sBestHoldDays
        {
            set { _sBestHoldDays = value; }
            get { return _sBestHoldDays; }
        }
        /// <summary>
        /// 出场日期
        /// </summary>
        public string sSaleDate
        {
            set { _sSaleDate = value; }
            get { return _sSaleDate; }
        }
        /// <summary>
        /// 当前涨幅
        /// </summary>
        public double dCurrentRise
        {
            set { _dCurrentRise = value; }
            get { return _dCurrentRise; }
        }
        
		/// <summary>
		/// ReadFrom uses the same tag for each field, so a tag changed here must be changed there
		/// and in the peer as well.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._sDtSecCode, 0);
            _os.Write( this._sSecName, 1);
            _os.Write( this._sDate, 2);
            _os.Write( this._dCurrentPrice, 3);
            _os.Write( this._dChosenPrice, 4);
            _os.Write( this._dMaxRise, 5);
            _os.Write( this._sStrategyId, 6);
            _os.Write( this._sBestHoldDays, 7);
            _os.Write( this._sSaleDate, 8);
            _os.Write( this._dCurrentRise, 9);
		}
		
		/// <summary>
		/// Each Read receives the current backing value, so the field's own type, taken from that
		/// first argument, decides which kind of value is read: a double field reads a double, a
		/// string field a string.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            sDtSecCode = _is.Read( this._sDtSecCode, 0, false );
            sSecName = _is.Read( this._sSecName, 1, false );
            sDate = _is.Read( this._sDate, 2, false );
            dCurrentPrice = _is.Read( this._dCurrentPrice, 3, false );
            dChosenPrice = _is.Read( this._dChosenPrice, 4, false );
            dMaxRise = _is.Read( this._dMaxRise, 5, false );
            sStrategyId = _is.Read( this._sStrategyId, 6, false );
            sBestHoldDays = _is.Read( this._sBestHoldDays, 7, false );
            sSaleDate = _is.Read( this._sSaleDate, 8, false );
            dCurrentRise = _is.Read( this._dCurrentRise, 9, false );
		}

        /// <summary>
        /// Prints the doubles as stored, with no percentage or rounding applied here.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._sDtSecCode, "sDtSecCode" );
            _ds.Display( this._sSecName, "sSecName" );
            _ds.Display( this._sDate, "sDate" );
            _ds.Display( this._dCurrentPrice, "dCurrentPrice" );
            _ds.Display( this._dChosenPrice, "dChosenPrice" );
            _ds.Display( this._dMaxRise, "dMaxRise" );
            _ds.Display( this._sStrategyId, "sStrategyId" );
            _ds.Display( this._sBestHoldDays, "sBestHoldDays" );
            _ds.Display( this._sSaleDate, "sSaleDate" );
            _ds.Display( this._dCurrentRise, "dCurrentRise" );
        }
    }
}
