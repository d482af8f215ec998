/*
 * Answers with two PlateBuyValue lists: vtIndustryBuyValue at tag 0 and vtPlateBuyValue at tag 1.
 * WriteTo, ReadFrom and Display handle them in that order.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 申请买入全部行业及子版块返回
    /// /** 拉取行业全部版块股票列表的数据    行业和行业下子版块**/
    /// </summary>
    public sealed class IndustryPlateBuyValueRsp : ProtocolStruct
    {
        /// <summary>
        /// Both lists have the same element type and differ only by tag, so swapping the tags on
        /// one side alone would put industry entries into the plate list.
        /// </summary>
        private List<PlateBuyValue> _vtIndustryBuyValue;
        private List<PlateBuyValue> _vtPlateBuyValue;

        public IndustryPlateBuyValueRsp()
        {
        }

        public List<PlateBuyValue> vtIndustryBuyValue
        {
            get { return this._vtIndustryBuyValue; }
            set { this._vtIndustryBuyValue = value; }
        }

        public List<PlateBuyValue> vtPlateBuyValue
        {
            get { return this._vtPlateBuyValue; }
            set { this._vtPlateBuyValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(vtIndustryBuyValue, 0);
            stream.Write(vtPlateBuyValue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both lists start null, and ReadFrom replaces each one with what the stream returns
            // for its tag.
            vtIndustryBuyValue = (_is.Read(vtIndustryBuyValue, 0, false));
            vtPlateBuyValue = (_is.Read(vtPlateBuyValue, 1, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(vtIndustryBuyValue, "vtIndustryBuyValue");
            os.Display(vtPlateBuyValue, "vtPlateBuyValue");
        }
    }
}
