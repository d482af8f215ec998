/*
 * One row of a bull-bear trend list for a security. It holds a code and a name, a date, current
 * and previous prices, a list of reason strings with a reason number, a chosen price, three-day
 * and ten-day maximum prices, a time, large-order net volume and amount, a share count and a
 * pinyin string. Fifteen fields are carried under tags 0 to 14 in WriteTo and ReadFrom, and
 * Display prints them in the same order. The time, net volume, net amount and share count repeat
 * fields of BullBearSecTag and BullBearSecDDZ with the same types and label keys. This row is the
 * element type of BullBearTrendListRsp's list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearTrendListItem
    /// </summary>
    public sealed  class BullBearTrendListItem : ProtocolStruct
    {
        private int _iDate;
        private float _fNow;
        private float _fPrevClose;
        /// <summary>
        /// This is the only reference-type field without an initializer, so vReason is null on a
        /// new item while the three strings start empty.
        /// </summary>
        private List<string> _vReason;
        /// <summary>
        /// Held apart from vReason; nothing here ties iReasonNo to the list's count.
        /// </summary>
        private int _iReasonNo;
        /// <summary>
        /// Like fNow and fPrevClose, the three price fields are float, while the net volume and
        /// amount are double; the declared type picks the stream overload.
        /// </summary>
        private float _fChosenPrice;
        private float _f3DaysMaxPrice;
        private float _f10DaysMaxPrice;
        private long _lTime;
        private double _dLargeNetVol;
        private double _dLargeNetAmt;
        private long _lActualShares;
        private string _sSecCode = string.Empty;
        private string _sSecName = string.Empty;
        /// <summary>
        /// Declared last and carried at the highest tag, 14.
        /// </summary>
        private string _sSecPinYin = string.Empty;

        public BullBearTrendListItem()
        {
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
        public List<string> vReason
        {
            get
            {
                return _vReason;
            }
            set
            {
                _vReason = value;
            }
        }
        public int iReasonNo
        {
            get
            {
                return _iReasonNo;
            }
            set
            {
                _iReasonNo = value;
            }
        }
        public float fChosenPrice
        {
            get
            {
                return _fChosenPrice;
            }
            set
            {
                _fChosenPrice = value;
            }
        }
        public float f3DaysMaxPrice
        {
            get
            {
                return _f3DaysMaxPrice;
            }
            set
            {
                _f3DaysMaxPrice = value;
            }
        }
        public float f10DaysMaxPrice
        {
            get
            {
                return _f10DaysMaxPrice;
            }
            set
            {
                _f10DaysMaxPrice = value;
            }
        }
        public long lTime
        {
            get
            {
                return _lTime;
            }
            set
            {
                _lTime = value;
            }
        }
        public double dLargeNetVol
        {
            get
            {
                return _dLargeNetVol;
            }
            set
            {
                _dLargeNetVol = value;
            }
        }
        public double dLargeNetAmt
        {
            get
            {
                return _dLargeNetAmt;
            }
            set
            {
                _dLargeNetAmt = value;
            }
        }
        public long lActualShares
        {
            get
            {
                return _lActualShares;
            }
            set
            {
                _lActualShares = value;
            }
        }
        public string sSecPinYin
        {
            get
            {
                return _sSecPinYin;
            }
            set
            {
                _sSecPinYin = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags follow this order: code, name, date, the two prices, reasons, reason number,
            // chosen price, the two maximum prices, time, the net figures, shares and pinyin.
            // ReadFrom must give each field the same number.
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._sSecName, 1);
            _ds.Write(this._iDate, 2);
            _ds.Write(this._fNow, 3);
            _ds.Write(this._fPrevClose, 4);
            // The reason list uses Write<string>, the generic list overload, while the other
            // fields use scalar overloads chosen by their declared types.
            _ds.Write<string>(this._vReason, 5);
            _ds.Write(this._iReasonNo, 6);
            _ds.Write(this._fChosenPrice, 7);
            _ds.Write(this._f3DaysMaxPrice, 8);
            _ds.Write(this._f10DaysMaxPrice, 9);
            _ds.Write(this._lTime, 10);
            _ds.Write(this._dLargeNetVol, 11);
            _ds.Write(this._dLargeNetAmt, 12);
            _ds.Write(this._lActualShares, 13);
            _ds.Write(this._sSecPinYin, 14);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The reads mirror the writes one for one, and each Read returns the value that
            // replaces its field.
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._iDate = _is.Read(this._iDate, 2, false);
            this._fNow = _is.Read(this._fNow, 3, false);
            this._fPrevClose = _is.Read(this._fPrevClose, 4, false);
            this._vReason = _is.Read<string>(this._vReason, 5, false);
            this._iReasonNo = _is.Read(this._iReasonNo, 6, false);
            this._fChosenPrice = _is.Read(this._fChosenPrice, 7, false);
            this._f3DaysMaxPrice = _is.Read(this._f3DaysMaxPrice, 8, false);
            this._f10DaysMaxPrice = _is.Read(this._f10DaysMaxPrice, 9, false);
            this._lTime = _is.Read(this._lTime, 10, false);
            this._dLargeNetVol = _is.Read(this._dLargeNetVol, 11, false);
            this._dLargeNetAmt = _is.Read(this._dLargeNetAmt, 12, false);
            this._lActualShares = _is.Read(this._lActualShares, 13, false);
            this._sSecPinYin = _is.Read(this._sSecPinYin, 14, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Labels reuse the keys of the matching fields in other structs, so sSecCode,
            // sSecName, iDate, fNow and fPrevClose are labelled as in BullBearSimpleSignal.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._sSecName, l.ej(1628065405));
            _ds.Display(this._iDate, l.ej(1628073872));
            _ds.Display(this._fNow, l.ej(1628073376));
            _ds.Display(this._fPrevClose, l.ej(1628072212));
            _ds.Display<string>(this._vReason, l.ej(1628072140));
            _ds.Display(this._iReasonNo, l.ej(1628072610));
            _ds.Display(this._fChosenPrice, l.ej(1628072898));
            _ds.Display(this._f3DaysMaxPrice, l.ej(1628072594));
            _ds.Display(this._f10DaysMaxPrice, l.ej(1628071293));
            _ds.Display(this._lTime, l.ej(1628071954));
            _ds.Display(this._dLargeNetVol, l.ej(1628071942));
            _ds.Display(this._dLargeNetAmt, l.ej(1628072179));
            _ds.Display(this._lActualShares, l.ej(1628072160));
            _ds.Display(this._sSecPinYin, l.ej(1628072126));
        }

    }

}
