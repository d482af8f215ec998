/*
 * Wire struct for one stock in a follow-limit push, with eleven fields under tags 0 to 10 in
 * declaration order. It nests lists of ConceptInfo and, recursively, lists of RelatePushInfo in
 * vRelateInfos, so encoding and decoding descend into each linked stock the same way. WriteTo,
 * ReadFrom and Display go through the properties rather than the backing fields, and all three
 * must keep the same tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// One stock of a follow-limit push: the stock, when it was pushed and at what price, the kind of
    /// record (TagInfo), the concepts linking it, the closes of the trading days after the push, and the
    /// stocks it is linked to (vRelateInfos). LimitReason / LimitUpReason are as on LimitRelateInfo.
    /// </summary>
    public sealed class RelatePushInfo : ProtocolStruct
    {
        /// <summary>
        /// Strings start empty and numbers start at zero, while the three lists start null until
        /// they are assigned or read.
        /// </summary>
        private string _SecCode = string.Empty;
        private string _StockName = string.Empty;
        private int _PushDate = 0;
        private int _PushTime = 0;
        private int _TagInfo = 0;
        private List<ConceptInfo> _ConceptInfo;
        /// <summary>
        /// This list holds the type itself, so a linked stock can carry its own linked stocks.
        /// WriteTo and ReadFrom recurse through them, and this code places no limit on the depth.
        /// </summary>
        private List<RelatePushInfo> _vRelateInfos;
        private float _fPushPrice = 0;
        private List<float> _vClose;
        private int _LimitReason = 0;
        private int _LimitUpReason = 0;

        public string SecCode { get { return _SecCode; } set { _SecCode = value; } }
        public string StockName { get { return _StockName; } set { _StockName = value; } }
        /// <summary>推送日期 yyyyMMdd</summary>
        public int PushDate { get { return _PushDate; } set { _PushDate = value; } }
        /// <summary>推送时间 HHmmssfff</summary>
        public int PushTime { get { return _PushTime; } set { _PushTime = value; } }
        public int TagInfo { get { return _TagInfo; } set { _TagInfo = value; } }
        public List<ConceptInfo> ConceptInfo { get { return _ConceptInfo; } set { _ConceptInfo = value; } }
        public List<RelatePushInfo> vRelateInfos { get { return _vRelateInfos; } set { _vRelateInfos = value; } }
        public float fPushPrice { get { return _fPushPrice; } set { _fPushPrice = value; } }
        /// <summary>推送后各交易日收盘价，最早的在前</summary>
        public List<float> vClose { get { return _vClose; } set { _vClose = value; } }
        public int LimitReason { get { return _LimitReason; } set { _LimitReason = value; } }
        public int LimitUpReason { get { return _LimitUpReason; } set { _LimitUpReason = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.SecCode, 0);
            _os.Write(this.StockName, 1);
            // Date and time travel as separate ints. For example, a push at 9:31:05.120 has
            // PushTime 93105120 in the HHmmssfff layout, because the leading zero of the hour
            // drops out of the integer.
            _os.Write(this.PushDate, 2);
            _os.Write(this.PushTime, 3);
            _os.Write(this.TagInfo, 4);
            _os.Write(this.ConceptInfo, 5);
            _os.Write(this.vRelateInfos, 6);
            // fPushPrice sits at tag 7, after two lists, so the tags do not follow any grouping by
            // type; reading must follow the tag numbers.
            _os.Write(this.fPushPrice, 7);
            _os.Write(this.vClose, 8);
            _os.Write(this.LimitReason, 9);
            _os.Write(this.LimitUpReason, 10);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each property is replaced by what the decoder returns for its tag, with the current
            // value passed in. Each field therefore keeps its type and tag in step with WriteTo.
            this.SecCode = _is.Read(this.SecCode, 0, false);
            this.StockName = _is.Read(this.StockName, 1, false);
            this.PushDate = _is.Read(this.PushDate, 2, false);
            this.PushTime = _is.Read(this.PushTime, 3, false);
            this.TagInfo = _is.Read(this.TagInfo, 4, false);
            this.ConceptInfo = _is.Read(this.ConceptInfo, 5, false);
            this.vRelateInfos = _is.Read(this.vRelateInfos, 6, false);
            this.fPushPrice = _is.Read(this.fPushPrice, 7, false);
            this.vClose = _is.Read(this.vClose, 8, false);
            this.LimitReason = _is.Read(this.LimitReason, 9, false);
            this.LimitUpReason = _is.Read(this.LimitUpReason, 10, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.SecCode, "SecCode");
            _ds.Display(this.StockName, "StockName");
            _ds.Display(this.PushDate, "PushDate");
            _ds.Display(this.PushTime, "PushTime");
            _ds.Display(this.TagInfo, "TagInfo");
            _ds.Display(this.ConceptInfo, "ConceptInfo");
            _ds.Display(this.vRelateInfos, "vRelateInfos");
            _ds.Display(this.fPushPrice, "fPushPrice");
            _ds.Display(this.vClose, "vClose");
            _ds.Display(this.LimitReason, "LimitReason");
            _ds.Display(this.LimitUpReason, "LimitUpReason");
        }
    }
}
