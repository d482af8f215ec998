/*
 * Request for the stocks a strategy picked on a date, carrying the date, the strategy ID and a
 * nested StrategySortInfo under tags 0 to 2. The sort info is itself a ProtocolStruct with its own
 * tagged fields.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///已选股票请求
    /// </summary>
    public sealed class StrategySelectedStockReq : ProtocolStruct
    {
        
        /// <summary> 日期 </summary>
        private string _sDate = string.Empty;
        /// <summary> 策略Id </summary>
        private string _sStrategyId = string.Empty;
        /// <summary> 排序信息 </summary>
        private StrategySortInfo _stSortInfo = default(StrategySortInfo);
        /// <summary>
        /// 已选股票请求
        /// </summary>
        public StrategySelectedStockReq() { }
        /// <summary>
        /// 日期
        /// </summary>
        public string sDate
        {
            set { _sDate = value; }
            get { return _sDate; }
        }
        /// <summary>
        /// 策略Id
        /// </summary>
        public string sStrategyId
        {
            set { _sStrategyId = value; }
            get { return _sStrategyId; }
        }
        /// <summary>
        /// 排序信息
        /// </summary>
        public StrategySortInfo stSortInfo
        {
            set { _stSortInfo = value; }
            get { return _stSortInfo; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._sDate, 0);
            _os.Write( this._sStrategyId, 1);
            _os.Write( this._stSortInfo, 2);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            sDate = _is.Read( this._sDate, 0, false );
            sStrategyId = _is.Read( this._sStrategyId, 1, false );
            // Unlike the string reads, no current value is passed for the nested struct; the type
            // argument StrategySortInfo alone picks what is decoded at tag 2.
            stSortInfo = _is.Read<StrategySortInfo>( 2, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._sDate, "sDate" );
            _ds.Display( this._sStrategyId, "sStrategyId" );
            _ds.Display( this._stSortInfo, "stSortInfo" );
        }
    }
}
