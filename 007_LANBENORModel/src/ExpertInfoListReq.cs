/*
 * Holds a paging request for an expert list: a starting ID under tag 0 and a count under tag 1,
 * written, read and displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 专家资讯列表
    /// </summary>
    public sealed class ExpertInfoListReq : ProtocolStruct
    {
        private int _iBeginID = default(int);
        private int _iCount = default(int);

        public ExpertInfoListReq()
        {
        }

        public int iBeginID
        {
            get { return _iBeginID; }
            set { _iBeginID = value; }
        }

        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Tags 0 and 1 here must stay matched with the tags in ReadFrom, or the begin ID and
            // count would land in each other's fields.
            jceos.Write(_iBeginID, 0);
            jceos.Write(_iCount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iBeginID = _is.Read(_iBeginID, 0, false);
            _iCount = _is.Read(_iCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iBeginID, "iBeginID");
            wos.Display(_iCount, "iCount");
        }
    }
}
