/*
 * Carries a return code and a list of ConditionPickStrategy entries as a tagged protocol struct.
 * WriteTo encodes the code under tag 0 and the list under tag 1. ReadFrom decodes them from the
 * same tags, and Display prints both by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConditionPickStrategyListRsp : ProtocolStruct
    {        
        /// <summary>
        /// 返回码
        /// </summary>
        private int _iRet;

        /// <summary>
        /// 策略
        /// </summary>
        private List<ConditionPickStrategy> _vtConditionPickStrategy;
        
        public ConditionPickStrategyListRsp()
        {
        }

        public int iRet
        {
            get
            {
                return _iRet;
            }
            set
            {
                _iRet = value;
            }
        } 

        public List<ConditionPickStrategy> vtConditionPickStrategy
        {
            get
            {
                return _vtConditionPickStrategy;
            }
            set
            {
                _vtConditionPickStrategy = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag numbers identify each field on the wire, and ReadFrom must use the same ones.
            // Renumbering only here would put decoded values into the wrong fields or leave them
            // unset.
            _os.Write(this._iRet, 0);
            _os.Write(_vtConditionPickStrategy, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read call gets the field's current value plus its tag. The list starts out null
            // because neither the constructor nor an initializer creates it.
            this._iRet = _is.Read(_iRet, 0, false);
            this._vtConditionPickStrategy = _is.Read(_vtConditionPickStrategy, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iRet,"iRet");
            _ds.Display(this._vtConditionPickStrategy,"vtConditionPickStrategy");
        }
    }
}
