/*
 * Holds one day of trend data: an integer iDate, a list of TrendDesc entries and a float
 * fPreClose, each carried under a fixed tag from 0 to 2. WriteTo, ReadFrom and Display all walk
 * the fields in the same tag order, so a value written under a tag is read back into the same
 * property.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OneDayTrend : ProtocolStruct
    {
        public OneDayTrend()
        {
        }
        int _iDate = default(int);
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        /// <summary>
        /// Starts as null rather than an empty list, so callers must set it or run ReadFrom before
        /// iterating it.
        /// </summary>
        List<TrendDesc> _vTrendDesc = default(List<TrendDesc>);
        public List<TrendDesc> vTrendDesc
        {
            get { return _vTrendDesc; }
            set { _vTrendDesc = value; }
        }
        float _fPreClose = default(float);
        public float fPreClose
        {
            get { return _fPreClose; }
            set { _fPreClose = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(iDate, 0);
            _stream.Write<TrendDesc>(vTrendDesc, 1);
            _stream.Write(fPreClose, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0, false);
            vTrendDesc = _is.Read<TrendDesc>(vTrendDesc, 1, false);
            fPreClose = _is.Read(fPreClose, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(iDate, "iDate");
            _displayer.Display(vTrendDesc, "vTrendDesc");
            _displayer.Display(fPreClose, "fPreClose");
        }
    }
}
