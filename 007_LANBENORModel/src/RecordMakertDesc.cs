/*
 * Carries one record of price data: a code string; open, current and close prices as floats;
 * volume and amount as longs; two more float prices; a name string; a five-minute change figure;
 * and an int count. WriteTo emits the eleven fields with tags 0 through 10, ReadFrom reads the
 * same tags in the same order, and Display prints each field under its property name.
 * RecordMakertMap keys a dictionary of these by string.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    /// <summary>
    /// 行情价格信息
    /// </summary>
    public sealed class RecordMakertDesc : ProtocolStruct
    {
        public RecordMakertDesc(){
        }
        /// <summary>
        /// Code string under tag 0; RecordMakertMap keys its dictionary by string, but nothing here
        /// ties a map key to this field's value.
        /// </summary>
        string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }
        /// <summary>
        /// Prices are single-precision floats, so a value such as 10.01 is stored as about
        /// 10.0100002. Open, now and close use tags 1, 2 and 3.
        /// </summary>
        float _fOpen;
        public float fOpen
        {
            get
            {
                return _fOpen;
            }
            set
            {
                _fOpen = value;
            }
        }
        float _fNow;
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
        float _fClose;
        public float fClose
        {
            get
            {
                return _fClose;
            }
            set
            {
                _fClose = value;
            }
        }
        /// <summary>
        /// Volume and amount are 64-bit longs at tags 4 and 5, so totals beyond the 32-bit limit of
        /// about 2.1 billion still fit.
        /// </summary>
        long _lVolume;
        public long lVolume
        {
            get
            {
                return _lVolume;
            }
            set
            {
                _lVolume = value;
            }
        }
        long _lAmount;
        public long lAmount
        {
            get
            {
                return _lAmount;
            }
            set
            {
                _lAmount = value;
            }
        }
        /// <summary>
        /// Tags 6 and 7 hold fPriceZT and fPriceDT, both floats like the other prices.
        /// </summary>
        float _fPriceZT;
        public float fPriceZT
        {
            get
            {
                return _fPriceZT;
            }
            set
            {
                _fPriceZT = value;
            }
        }
        float _fPriceDT;
        public float fPriceDT
        {
            get
            {
                return _fPriceDT;
            }
            set
            {
                _fPriceDT = value;
            }
        }
        string _sSecName = string.Empty;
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
        /// <summary>
        /// Float at tag 9; this class stores whatever value it is given and does not compute it
        /// from the other prices.
        /// </summary>
        float _fFiveMinChangeSpeed;
        public float fFiveMinChangeSpeed
        {
            get
            {
                return _fFiveMinChangeSpeed;
            }
            set
            {
                _fFiveMinChangeSpeed = value;
            }
        }
        /// <summary>
        /// Int at tag 10, the highest tag this class uses; it starts at 0.
        /// </summary>
        int _iUpLimitNum;
        public int iUpLimitNum
        {
            get
            {
                return _iUpLimitNum;
            }
            set
            {
                _iUpLimitNum = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.fOpen, 1);
            _os.Write(this.fNow, 2);
            _os.Write(this.fClose, 3);
            _os.Write(this.lVolume, 4);
            _os.Write(this.lAmount, 5);
            _os.Write(this.fPriceZT, 6);
            _os.Write(this.fPriceDT, 7);
            _os.Write(this.sSecName, 8);
            _os.Write(this.fFiveMinChangeSpeed, 9);
            _os.Write(this.iUpLimitNum, 10);
        }
        /// <summary>
        /// Read order and tags mirror WriteTo exactly, and each Read is given the field's current
        /// value along with its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fOpen = _is.Read(fOpen, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fClose = _is.Read(fClose, 3, false);
            lVolume = _is.Read(lVolume, 4, false);
            lAmount = _is.Read(lAmount, 5, false);
            fPriceZT = _is.Read(fPriceZT, 6, false);
            fPriceDT = _is.Read(fPriceDT, 7, false);
            sSecName = _is.Read(sSecName, 8, false);
            fFiveMinChangeSpeed = _is.Read(fFiveMinChangeSpeed, 9, false);
            iUpLimitNum = _is.Read(iUpLimitNum, 10, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(fOpen, "fOpen");
            _ds.Display(fNow, "fNow");
            _ds.Display(fClose, "fClose");
            _ds.Display(lVolume, "lVolume");
            _ds.Display(lAmount, "lAmount");
            _ds.Display(fPriceZT, "fPriceZT");
            _ds.Display(fPriceDT, "fPriceDT");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
            _ds.Display(iUpLimitNum, "iUpLimitNum");
        }
    }
}
