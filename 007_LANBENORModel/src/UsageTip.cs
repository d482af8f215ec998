/*
 * Holds a list of tip strings as one protocol struct. It is encoded and decoded as a string list
 * under tag 0 and printed by Display under the name "vTip".
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 使用小贴士节点
    /// </summary>
    public  sealed class UsageTip : ProtocolStruct 
    	{
        /// <summary>
        /// Null until assigned or read, so code that uses vTip before ReadFrom or a setter must
        /// handle null.
        /// </summary>
        private List<string> _vTip = null;   
        public UsageTip() 
        {
        }
        /// <summary>
        /// 使用小贴士字段
        /// </summary>
        public List<string> vTip
        {
            get
            {
                return this._vTip;
            }
            set
            {
                this._vTip  = value;
            }
        }
   
        /// <summary>
        /// Writes the backing field directly, which is the same reference the vTip property
        /// returns.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string>(_vTip, 0);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vTip = _is.Read<string>(vTip, 0, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(vTip, "vTip");
        }
    }
}
