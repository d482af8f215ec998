/*
 * Wraps a single integer ID for an expert request, written and read under tag 0 and displayed with
 * the label iID.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 专家资讯
    /// </summary>
    public sealed class ExpertInfoReq : ProtocolStruct
    {
        private int _iID = default(int);

        public ExpertInfoReq()
        {
        }

        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Tag 0 is the only tag this struct uses, and ReadFrom reads that same tag back into
            // _iID.
            jceos.Write(_iID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iID = _is.Read(_iID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iID, "iID");
        }
    }
}
