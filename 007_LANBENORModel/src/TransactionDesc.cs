/*
 * One trade record made of a string, an int time, a one-byte trade type, a float price, a long
 * volume and four int numbers. WriteTo encodes them under tags 0 to 8 in declaration order,
 * ReadFrom decodes them from the same tags and Display prints them by name. TransactionList
 * carries these records in a list.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///  逐笔成交
    /// </summary>
    public sealed class TransactionDesc : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;

        public TransactionDesc()
        {
        }

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// A raw int. Nothing here turns it into a time of day.
        /// </summary>
        private int _iTime;

        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }

        /// <summary>
        /// A single byte, so only values 0 to 255 fit.
        /// </summary>
        private byte _cTradeType;

        public byte cTradeType
        {
            get { return _cTradeType; }
            set { _cTradeType = value; }
        }

        /// <summary>
        /// A float, so the price keeps only about seven significant decimal digits.
        /// </summary>
        private float _fPrice;

        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }

        private long _lVolume;

        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; }
        }

        private int _iBuyNo;

        public int iBuyNo
        {
            get { return _iBuyNo; }
            set { _iBuyNo = value; }
        }

        private int _iSellNo;

        public int iSellNo
        {
            get { return _iSellNo; }
            set { _iSellNo = value; }
        }

        private int _iBargainNo;

        public int iBargainNo
        {
            get { return _iBargainNo; }
            set { _iBargainNo = value; }
        }

        private int _iTradeNo;

        public int iTradeNo
        {
            get { return _iTradeNo; }
            set { _iTradeNo = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);

            _os.Write(iTime, 1);

            _os.Write(cTradeType, 2);

            _os.Write(fPrice, 3);

            _os.Write(lVolume, 4);

            _os.Write(iBuyNo, 5);

            _os.Write(iSellNo, 6);

            _os.Write(iBargainNo, 7);

            _os.Write(iTradeNo, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);

            iTime = _is.Read(iTime, 1, false);

            // The byte is read through the short overload and narrowed back. In the default
            // unchecked context a decoded value above 255 keeps only its low eight bits, so 300
            // becomes 44. WriteTo sends the byte as it is.
            cTradeType = (byte)_is.Read((short)cTradeType, 2, false);

            fPrice = _is.Read(fPrice, 3, false);

            lVolume = _is.Read(lVolume, 4, false);

            iBuyNo = _is.Read(iBuyNo, 5, false);

            iSellNo = _is.Read(iSellNo, 6, false);

            iBargainNo = _is.Read(iBargainNo, 7, false);

            iTradeNo = _is.Read(iTradeNo, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(iTime, "iTime");

            _ds.Display(cTradeType, "cTradeType");

            _ds.Display(fPrice, "fPrice");

            _ds.Display(lVolume, "lVolume");

            _ds.Display(iBuyNo, "iBuyNo");

            _ds.Display(iSellNo, "iSellNo");

            _ds.Display(iBargainNo, "iBargainNo");

            _ds.Display(iTradeNo, "iTradeNo");
        }

        #endregion
    }
}
