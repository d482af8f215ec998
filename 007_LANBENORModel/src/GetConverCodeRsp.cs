/*
 * Returns the claim codes as a plain list of strings, the sole field, under tag 0.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetConverCodeRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until it is assigned or read.
        /// </summary>
        List<string> m_vConversionCode;

        public GetConverCodeRsp()
        {
        }

        public List<string> vConversionCode
        {
            get { return m_vConversionCode; }
            set { m_vConversionCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The explicit string type argument selects the generic list form of Write, as the
            // list replies in the other classes do.
            _os.Write<string>(vConversionCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vConversionCode = _is.Read<string>(vConversionCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(vConversionCode, "vConversionCode");
        }

    }
}
