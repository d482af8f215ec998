/*
 * Request body pairing a byte array named vGuid with a security code string, sent as tags 0 and 1.
 * WriteTo and ReadFrom walk the two fields in the same tag order, and Display prints them with
 * labels from l.ej. The code string starts as an empty string, while the byte array starts null.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// index=0  name=vGuid
    /// index=1  name=sDtSecCode
    /// </summary>
    public sealed class MarginTradeReq : ProtocolStruct
    {
        /// <summary>
        /// type=EM_ByteGuid
        /// guid
        /// </summary>
        private byte[] _vGuid;

        /// <summary>
        /// type=string
        /// 某只证券代码
        ///  市场代码.交易所.股票代码
        /// </summary>
        private string _sDtSecCode = string.Empty;

        public MarginTradeReq()
        {
        }

        /// <summary>
        /// type=EM_ByteGuid
        /// guid
        /// </summary>
        public byte[] vGuid
        {
            get { return _vGuid; }
            set { _vGuid = value; }
        }

        /// <summary>
        /// type=string
        /// 某只证券代码
        ///  市场代码.交易所.股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vGuid, 0);
            // Per its comment the code is a dotted market.exchange.stock string; it is written
            // unchanged here, with no parsing or check of that format.
            _os.Write(sDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vGuid = _is.Read(vGuid, 0, false);
            // Reads tag 1 back into sDtSecCode; the tag numbers here must stay in step with
            // WriteTo.
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vGuid, l.ej(1628065174));
            _ds.Display(sDtSecCode, l.ej(1628065587));
        }
    }
}
