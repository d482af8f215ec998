/*
 * Defines two protocol structs that move data through the project's tag-based encode and decode
 * streams. One carries a list of MarginTradeDt entries and the other a pair of integers. Each type
 * writes its values in WriteTo under fixed numeric tags, reads them back in ReadFrom under the
 * same tags, and prints them by name in Display. The tag used by Write and by Read for a value
 * must match, or a decoded object would receive another field's data.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using Newtonsoft.Json;
namespace LANBENOR.Model
{
    /// <summary>
    /// 行业板块大单净量统计日期列表返回
    /// </summary>
    [ProtoContract]
    public sealed class IndustryPlateDtMarginRsp : Core.Protocol.ProtocolStruct{
        /// <summary>
        /// 行业板块大单净量统计日期列表
        /// </summary>
        public List<MarginTradeDt> vtIndustryBuyValue
        {
            // The getter and setter share the field directly, so changes a caller makes to the
            // returned list change this response's contents.
            get { return _vtIndustryBuyValue; }
            set { _vtIndustryBuyValue = value; }
        }
        public IndustryPlateDtMarginRsp()
        {
        }
        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            // Every write goes through a new ProtocolEncodeStream built around the caller's stream
            // rather than writing to es directly.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtIndustryBuyValue, 0);
        }
        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            // The current property value is passed in with tag 0 and the result replaces it, so
            // after decoding the list reference is whatever Read returns.
            vtIndustryBuyValue = _is.Read(vtIndustryBuyValue, 0, false);
  
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtIndustryBuyValue,"vtIndustryBuyValue"); 
        }
        /// <summary>
        /// Stays null until it is set or decoded; WriteTo hands it to Write as held.
        /// </summary>
        private List<MarginTradeDt> _vtIndustryBuyValue;
    }

    [ProtoContract]
    public sealed class IndustryRank : Core.Protocol.ProtocolStruct
    {
        public int iPosition
        {
            get { return _iPosition; }
            set { _iPosition = value; }
        }

        public int iTotal
        {
            get { return _iTotal; }
            set { _iTotal = value; }
        }

        public IndustryRank()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // iPosition goes under tag 0 and iTotal under tag 1; ReadFrom below uses the same
            // pair.
            _os.Write(iPosition, 0);
            _os.Write(iTotal, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            iPosition = _is.Read(iPosition, 0, false);
            iTotal = _is.Read(iTotal, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iPosition, "iPosition");
            _ds.Display(iTotal, "iTotal");
        }

        /// <summary>
        /// Both ints start at 0, and that is what WriteTo sends when neither is set.
        /// </summary>
        private int _iPosition;
        private int _iTotal;
    }
}
