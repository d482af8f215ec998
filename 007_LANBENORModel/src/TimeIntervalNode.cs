/*
 * A begin/end time pair encoded under tags 0 and 1. ReadFrom restores both from the same tags, and
 * Display prints them under their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 时刻信息描述
    /// </summary>
    public sealed class TimeIntervalNode : ProtocolStruct
    {
        public TimeIntervalNode()
        {
        }

        /// <summary>
        /// The property names are used exactly as spelled in encoding and display.
        /// </summary>
        private int _iTInervalBegin;
        /// <summary>
        /// 起始时间
        /// </summary>
        public int iTInervalBegin
        {
            get { return _iTInervalBegin; }
            set { _iTInervalBegin = value; }
        }
        /// <summary>
        /// No check ties the end to the begin, so an end earlier than the begin is kept as given.
        /// </summary>
        private int _iTInervalEnd;
        /// <summary>
        /// 结束时间
        /// </summary>
        public int iTInervalEnd
        {
            get { return _iTInervalEnd; }
            set { _iTInervalEnd = value; }
        }
        #region protocol function
        /// <summary>
        /// Tag 0 carries the begin and tag 1 the end, and this order must match ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(iTInervalBegin, 0);
            encode_stream.Write(iTInervalEnd, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iTInervalBegin = _is.Read(iTInervalBegin, 0, false);
            this.iTInervalEnd = _is.Read(iTInervalEnd, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iTInervalBegin, "iTInervalBegin");
            displayer.Display(iTInervalEnd, "iTInervalEnd");
        }
        #endregion
    }
}
