/*
 * Sort settings made of two integer codes, a sort field and a sort type, written under tags 0 and
 * 1. StrategySelectedStockReq carries one of these under its tag 2.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///排序信息
    /// </summary>
    public sealed class StrategySortInfo : ProtocolStruct
    {
        
        /// <summary> 排序字段 </summary>
        private int _eSortField = 0;
        /// <summary> 排序类型 </summary>
        private int _eSortType = 0;
        /// <summary>
        /// 排序信息
        /// </summary>
        public StrategySortInfo() { }
        /// <summary>
        /// 排序字段
        /// </summary>
        public int eSortField
        {
            set { _eSortField = value; }
            get { return _eSortField; }
        }
        /// <summary>
        /// 排序类型
        /// </summary>
        public int eSortType
        {
            set { _eSortType = value; }
            get { return _eSortType; }
        }
        
		/// <summary>
		/// Both codes are plain ints starting at 0, and nothing here checks their values, so
		/// whatever integers were set go on the wire as they are.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._eSortField, 0);
            _os.Write( this._eSortType, 1);
		}
		
		/// <summary>
		/// Reads tags 0 and 1 back through the setters, in the same order as WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            eSortField = _is.Read( this._eSortField, 0, false );
            eSortType = _is.Read( this._eSortType, 1, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._eSortField, "eSortField" );
            _ds.Display( this._eSortType, "eSortType" );
        }
    }
}
