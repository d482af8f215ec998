/*
 * Response for the three-step signal list: the matched signals plus the paging attributes for the
 * returned page. WriteTo puts the list under tag 0 and the paging object under tag 1. ReadFrom
 * reads those same two tags, and Display prints both by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取三步式选股信号列表响应
    /// </summary>
    public sealed class ThreeStepSignalListRsp : ProtocolStruct
    {
        public ThreeStepSignalListRsp()
        {
        }

        /// <summary>
        /// Holds null until it is assigned or decoded, because the field has no initializer.
        /// </summary>
        private List<ThreeStepSignal> _vThreeStepSignal;
        /// <summary>
        /// 命中信号列表
        /// </summary>
        public List<ThreeStepSignal> vThreeStepSignal
        {
            get { return _vThreeStepSignal; }
            set { _vThreeStepSignal = value; }
        }
        private ThreeStepPageAttr _stPageAttr;
        /// <summary>
        /// 分页属性
        /// </summary>
        public ThreeStepPageAttr stPageAttr
        {
            get { return _stPageAttr; }
            set { _stPageAttr = value; }
        }
        #region protocol function
        /// <summary>
        /// The whole list goes under one tag. Each ThreeStepSignal inside it is encoded by the
        /// stream as an element of that list.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(this.vThreeStepSignal, 0);
            encode_stream.Write(this.stPageAttr, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The element type for decoding comes from the field's List<ThreeStepSignal> type,
            // which is passed in and so lets the generic Read be inferred.
            this.vThreeStepSignal = _is.Read(this.vThreeStepSignal, 0, false);
            this.stPageAttr = _is.Read<ThreeStepPageAttr>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(vThreeStepSignal, "vThreeStepSignal");
            displayer.Display(stPageAttr, "stPageAttr");
        }
        #endregion
    }
}
