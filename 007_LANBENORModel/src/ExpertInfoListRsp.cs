/*
 * Holds one page of ExpertInfo records under tag 0 and an integer total under tag 1. ReadFrom
 * names the element type through the generic Read<ExpertInfo>, and Display prints the list and
 * then the total.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 专家资讯
    /// </summary>
    public sealed class ExpertInfoListRsp : ProtocolStruct
    {
        /// <summary>
        /// The list starts as null rather than empty, so code that reads vtExpertInfo before
        /// assigning it must handle null.
        /// </summary>
        private List<ExpertInfo> _vtExpertInfo = null;
        private int _iTotalCount = default(int);

        public ExpertInfoListRsp()
        {
        }

        public List<ExpertInfo> vtExpertInfo
        {
            get { return _vtExpertInfo; }
            set { _vtExpertInfo = value; }
        }

        public int iTotalCount
        {
            get { return _iTotalCount; }
            set { _iTotalCount = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_vtExpertInfo, 0);
            jceos.Write(_iTotalCount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is passed in with tag 0, and the returned list replaces the field.
            _vtExpertInfo = _is.Read<ExpertInfo>(_vtExpertInfo, 0, false);
            _iTotalCount = _is.Read(_iTotalCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_vtExpertInfo, "vtExpertInfo");
            wos.Display(_iTotalCount, "iTotalCount");
        }
    }
}
