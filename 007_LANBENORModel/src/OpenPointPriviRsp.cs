/*
 * Wraps one list of AccuPointPriviInfo entries under tag 0; WriteTo, ReadFrom and Display each
 * handle only that field.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 积分开通特权应答
    /// </summary>
    public sealed class OpenPointPriviRsp : ProtocolStruct
    {
        public OpenPointPriviRsp()
        {
        }
        /// <summary>
        /// Null on a new instance, since the default of a List type is null; ReadFrom passes that
        /// value into the read for tag 0 and stores the result.
        /// </summary>
        List<AccuPointPriviInfo> _vPrivi = default(List<AccuPointPriviInfo>);
        public List<AccuPointPriviInfo> vPrivi
        {
            get { return _vPrivi; }
            set { _vPrivi = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write<AccuPointPriviInfo>(vPrivi, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vPrivi = _is.Read<AccuPointPriviInfo>(vPrivi, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(vPrivi, "vPrivi");
        }
    }
}
