/*
 * Carries a request of three identifier strings, a list of string keys and an update flag through
 * the tagged encoding. WriteTo and ReadFrom share tags 0 to 4 in declaration order, and Display
 * prints the same five members into a StringBuilder dump.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    public sealed class LimitReq : ProtocolStruct
    {
        /// <summary>
        /// sGuid:
        /// </summary>
        private string _sGuid = string.Empty;
        /// <summary>
        /// sBussinessId:
        /// </summary>
        private string _sBussinessId = string.Empty;
        /// <summary>
        /// sStrategyId:
        /// </summary>
        private string _sStrategyId = string.Empty;
        /// <summary>
        /// vtKey:
        /// </summary>
        private List<string> _vtKey;
        /// <summary>
        /// bUpdateData:
        /// </summary>
        private bool _bUpdateData = true;
        /// <summary>
        /// After construction the strings are empty, vtKey is null and bUpdateData is true.
        /// </summary>
        public LimitReq()
        {
        }


        public string sGuid
        {
            get { return _sGuid; }
            set { _sGuid = value; }
        }
        public string sBussinessId
        {
            get { return _sBussinessId; }
            set { _sBussinessId = value; }
        }
        public string sStrategyId
        {
            get { return _sStrategyId; }
            set { _sStrategyId = value; }
        }
        /// <summary>
        /// vtKey starts null, not as an empty list, so callers adding keys must assign a list
        /// first.
        /// </summary>
        public List<string> vtKey
        {
            get { return _vtKey; }
            set { _vtKey = value; }
        }
        /// <summary>
        /// Unlike the other members, bUpdateData starts true. A request built with the
        /// parameterless constructor therefore passes true at tag 4 unless a caller clears it.
        /// </summary>
        public bool bUpdateData
        {
            get { return _bUpdateData; }
            set { _bUpdateData = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sGuid, 0);
            _os.Write(this.sBussinessId, 1);
            _os.Write(this.sStrategyId, 2);
            _os.Write(this.vtKey, 3);
            _os.Write(this.bUpdateData, 4);
        }
        /// <summary>
        /// Each decoded value replaces its member through the property, with tags matching WriteTo
        /// one for one. The decoded vtKey list replaces any earlier list rather than extending it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sGuid = _is.Read(this.sGuid, 0, false);
            this.sBussinessId = _is.Read(this.sBussinessId, 1, false);
            this.sStrategyId = _is.Read(this.sStrategyId, 2, false);
            this.vtKey = _is.Read(this.vtKey, 3, false);
            this.bUpdateData = _is.Read(this.bUpdateData, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sGuid, "sGuid");
            _ds.Display(this.sBussinessId, "sBussinessId");
            _ds.Display(this.sStrategyId, "sStrategyId");
            _ds.Display(this.vtKey, "vtKey");
            _ds.Display(this.bUpdateData, "bUpdateData");
        }

    }
}
