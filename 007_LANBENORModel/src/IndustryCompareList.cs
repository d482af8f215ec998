/*
 * Wraps a single list of IndustryCompare records at tag 0, so encoding, decoding and display each
 * hand that whole list to the stream or displayer in one call.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 行业量价对比列表
    /// </summary>
    public sealed class IndustryCompareList : ProtocolStruct
    {
        /// <summary>
        /// The list has no initializer and stays null until it is assigned or read from a stream.
        /// </summary>
        private List<IndustryCompare> _vIndustryCompare;

        public IndustryCompareList()
        {
        }

        public List<IndustryCompare> vIndustryCompare
        {
            get { return this._vIndustryCompare; }
            set { this._vIndustryCompare = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(vIndustryCompare, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vIndustryCompare = (_is.Read(vIndustryCompare, 0, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(vIndustryCompare, "vIndustryCompare");
        }
    }
}
