/*
 * Carries a response made of an integer code, a message string and a list of MarketRelateStockPair
 * entries, and moves them to and from the protocol streams: WriteTo emits them under tags 0, 1 and
 * 2, ReadFrom takes them back by the same tags, and Display prints each one with its name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 市场 关联股票
    /// </summary>
    public sealed class MarketRelateStockRsp : ProtocolStruct
    {
        int _iRetCode;

        string _sRetMsg = string.Empty;

        /// <summary>
        /// Stays null until assigned or filled by ReadFrom; unlike _sRetMsg it gets no default
        /// value.
        /// </summary>
        List<MarketRelateStockPair> _vRelate;

        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }

        public List<MarketRelateStockPair> vRelate
        {
            get { return _vRelate; }
            set { _vRelate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream built over es rather than straight to
            // es.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
            _os.Write(vRelate, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            vRelate = _is.Read(vRelate, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
            _ds.Display(vRelate, "vRelate");
        }
    }


}
