/*
 * Response wrapping the strategy selection list: a single list of StrategySelectItem entries, each
 * a ProtocolStruct with its own tagged fields, carried under tag 10.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;

    using LANBENOR.Core.Protocol;

    /// <summary>
    ///精选列表响应
    /// </summary>
    public sealed class StrategySelectRsp : ProtocolStruct
    {
        
        /// <summary> 精选列表 </summary>
        private List<StrategySelectItem> _vStrategySelectList = default(List<StrategySelectItem>);
        /// <summary>
        /// 精选列表响应
        /// </summary>
        public StrategySelectRsp() { }
        /// <summary>
        /// 精选列表
        /// </summary>
        public List<StrategySelectItem> vStrategySelectList
        {
            set { _vStrategySelectList = value; }
            get { return _vStrategySelectList; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            // The list uses tag 10 rather than 0 in both WriteTo and ReadFrom, and a peer must use
            // the same tag. The list starts as null until a setter or ReadFrom provides one.
            _os.Write( this._vStrategySelectList, 10);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            vStrategySelectList = _is.Read( this._vStrategySelectList, 10, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._vStrategySelectList, "vStrategySelectList" );
        }
    }
}
