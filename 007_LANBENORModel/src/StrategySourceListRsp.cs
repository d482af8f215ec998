/*
 * Response carrying a list of strings under tag 0, with matching write, read and display routines.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///精选列表信息
    /// </summary>
    public sealed class StrategySourceListRsp : ProtocolStruct
    {
        
        /// <summary> 用户 </summary>
        private List<string> _vSource = default(List<string>);
        /// <summary>
        /// 精选列表信息
        /// </summary>
        public StrategySourceListRsp() { }
        /// <summary>
        /// 用户
        /// </summary>
        public List<string> vSource
        {
            set { _vSource = value; }
            get { return _vSource; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._vSource, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // The current list is passed to Read with tag 0, and the result replaces it.
            vSource = _is.Read( this._vSource, 0, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._vSource, "vSource" );
        }
    }
}
