/*
 * A per-security signal record holding a code and a name, a type and a date, float price and ratio
 * figures, an advice type, and bull and bear counts. It derives from ProtocolStruct and also
 * implements ISignalProperty. Eleven fields are carried under tags 0 to 10 in WriteTo and
 * ReadFrom, and Display prints them in the same order. The IsNoPermision flag lives only on the
 * instance and takes part in none of the three methods. This record is the element type of
 * BullBearSimpleSignalRsp's list.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSimpleSignal
    /// </summary>
    public sealed  class BullBearSimpleSignal : ProtocolStruct ,ISignalProperty
    {
        private bool _IsNoPermision;
        private int _iType;
        private int _iDate;
        /// <summary>
        /// The prices and the ratio are float, unlike the double net values in BullBearSecDDZ. The
        /// declared type selects the Write and Read overload, so changing it to double would select
        /// different ones.
        /// </summary>
        private float _fProfitRatio;
        private float _fOpPrice;
        private int _iOpAdviceType;
        private float _fNow;
        private float _fPrevClose;
        private int _iBullCount;
        private int _iBearCount;
        private string _sSecCode = string.Empty;
        private string _sSecName = string.Empty;

        public BullBearSimpleSignal()
        {
        }

        /// <summary>
        /// The public setter lets a caller mark the record; the mark stays on this object only.
        /// </summary>
        public bool IsNoPermision
        {
            get
            {
                return _IsNoPermision;
            }
            set
            {
                _IsNoPermision = value;
            }
        }
        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }
        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
        public int iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        }
        public float fProfitRatio
        {
            get
            {
                return _fProfitRatio;
            }
            set
            {
                _fProfitRatio = value;
            }
        }
        public float fOpPrice
        {
            get
            {
                return _fOpPrice;
            }
            set
            {
                _fOpPrice = value;
            }
        }
        public int iOpAdviceType
        {
            get
            {
                return _iOpAdviceType;
            }
            set
            {
                _iOpAdviceType = value;
            }
        }
        public float fNow
        {
            get
            {
                return _fNow;
            }
            set
            {
                _fNow = value;
            }
        }
        public float fPrevClose
        {
            get
            {
                return _fPrevClose;
            }
            set
            {
                _fPrevClose = value;
            }
        }
        public int iBullCount
        {
            get
            {
                return _iBullCount;
            }
            set
            {
                _iBullCount = value;
            }
        }
        public int iBearCount
        {
            get
            {
                return _iBearCount;
            }
            set
            {
                _iBearCount = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags run code, name, type, date, then profit ratio, op price, advice type, current
            // price and previous close, then the two counts. ReadFrom must keep each field on the
            // same number.
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._sSecName, 1);
            _ds.Write(this._iType, 2);
            _ds.Write(this._iDate, 3);
            _ds.Write(this._fProfitRatio, 4);
            _ds.Write(this._fOpPrice, 5);
            _ds.Write(this._iOpAdviceType, 6);
            _ds.Write(this._fNow, 7);
            _ds.Write(this._fPrevClose, 8);
            _ds.Write(this._iBullCount, 9);
            _ds.Write(this._iBearCount, 10);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is replaced by what Read returns for its tag, with the current value
            // passed in alongside.
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._iType = _is.Read(this._iType, 2, false);
            this._iDate = _is.Read(this._iDate, 3, false);
            this._fProfitRatio = _is.Read(this._fProfitRatio, 4, false);
            this._fOpPrice = _is.Read(this._fOpPrice, 5, false);
            this._iOpAdviceType = _is.Read(this._iOpAdviceType, 6, false);
            this._fNow = _is.Read(this._fNow, 7, false);
            this._fPrevClose = _is.Read(this._fPrevClose, 8, false);
            this._iBullCount = _is.Read(this._iBullCount, 9, false);
            this._iBearCount = _is.Read(this._iBearCount, 10, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Code, name, type, date, current price and previous close reuse the label keys that
            // the same fields have in other structs here.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._sSecName, l.ej(1628065405));
            _ds.Display(this._iType, l.ej(1628063021));
            _ds.Display(this._iDate, l.ej(1628073872));
            _ds.Display(this._fProfitRatio, l.ej(1628063419));
            _ds.Display(this._fOpPrice, l.ej(1628072227));
            _ds.Display(this._iOpAdviceType, l.ej(1628072528));
            _ds.Display(this._fNow, l.ej(1628073376));
            _ds.Display(this._fPrevClose, l.ej(1628072212));
            _ds.Display(this._iBullCount, l.ej(1628072955));
            _ds.Display(this._iBearCount, l.ej(1628072938));
        }

    }

}
