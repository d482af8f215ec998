/*
 * Answers a consult request with a list of STConsult entries, encoded and decoded as a single
 * field on tag 0 and displayed by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConsultRsp : ProtocolStruct
    {        
        /// <summary>
        /// 点评列表
        /// </summary>
        private List<STConsult> _vtConsult;
        
        public ConsultRsp()
        {
        }

        /// <summary>
        /// The constructor does not create the list, so it is null until assigned or decoded. The
        /// getter returns the stored list itself.
        /// </summary>
        public List<STConsult> vtConsult
        {
            get
            {
                return _vtConsult;
            }
            set
            {
                _vtConsult = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_vtConsult, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vtConsult = _is.Read(_vtConsult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._vtConsult,"vtConsult");
        }
    }
}
