/*
 * Response listing the picked stocks with a return code and message: the list of
 * StrategySelectedStockItem goes under tag 0, the code under 1 and the message under 2. Each list
 * entry is a ProtocolStruct carrying its own ten tagged fields.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///已选股票响应
    /// </summary>
    public sealed class StrategySelectedStockRsp : ProtocolStruct
    {
        
        /// <summary> 已选股票数组 </summary>
        private List<StrategySelectedStockItem> _vSelectedStock = default(List<StrategySelectedStockItem>);
        /// <summary> 返回码 </summary>
        private int _iRetCode = 0;
        /// <summary> 消息提示/错误信息 </summary>
        private string _sRetMsg = string.Empty;
        /// <summary>
        /// 已选股票响应
        /// </summary>
        public StrategySelectedStockRsp() { }
        /// <summary>
        /// 已选股票数组
        /// </summary>
        public List<StrategySelectedStockItem> vSelectedStock
        {
            set { _vSelectedStock = value; }
            get { return _vSelectedStock; }
        }
        /// <summary>
        /// 返回码
        /// </summary>
        public int iRetCode
        {
            set { _iRetCode = value; }
            get { return _iRetCode; }
        }
        /// <summary>
        /// 消息提示/错误信息
        /// </summary>
        public string sRetMsg
        {
            set { _sRetMsg = value; }
            get { return _sRetMsg; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._vSelectedStock, 0);
            _os.Write( this._iRetCode, 1);
            _os.Write( this._sRetMsg, 2);
		}
		
		/// <summary>
		/// The list is read first, with the current list passed in, then the return code and
		/// message; the order follows the tag numbers used by WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            vSelectedStock = _is.Read( this._vSelectedStock, 0, false );
            iRetCode = _is.Read( this._iRetCode, 1, false );
            sRetMsg = _is.Read( this._sRetMsg, 2, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._vSelectedStock, "vSelectedStock" );
            _ds.Display( this._iRetCode, "iRetCode" );
            _ds.Display( this._sRetMsg, "sRetMsg" );
        }
    }
}
