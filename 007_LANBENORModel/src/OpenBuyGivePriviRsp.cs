/*
 * Wraps a single list of BuyGivePriviResult entries under tag 0 as a response; WriteTo, ReadFrom
 * and Display each handle just that one field.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenBuyGivePriviRsp : ProtocolStruct
    {
        public OpenBuyGivePriviRsp()
        {
        }
        /// <summary>
        /// Null on a new instance, since the default of a List type is null; it holds a list only
        /// after a set or ReadFrom.
        /// </summary>
        List<BuyGivePriviResult> _vResult = default(List<BuyGivePriviResult>);
        public List<BuyGivePriviResult> vResult
        {
            get { return _vResult; }
            set { _vResult = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write<BuyGivePriviResult>(vResult, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vResult = _is.Read<BuyGivePriviResult>(vResult, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(vResult, "vResult");
        }
    }
}
