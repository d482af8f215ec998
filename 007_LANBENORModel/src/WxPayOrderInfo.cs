/*
 * Holds one order record of eleven fields and moves them through the protocol streams:
 * sTransactionId, lTimeStart, lTimeEnd, sAppId, sOpenId, sMchId, sBankType, sTradeType, iTotalFee,
 * iCashFee and lNotifyTime. WriteTo encodes them under tags 0 to 10 in declaration order, ReadFrom
 * decodes the same tags back into the properties, and Display prints each by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxPayOrderInfo : ProtocolStruct
    {
        public WxPayOrderInfo()
        {
        }

        /// <summary>
        /// Like every string field here, sTransactionId starts as string.Empty, so an unset one is
        /// written as empty, not null.
        /// </summary>
        private string _sTransactionId = string.Empty;

        /// <summary>
        /// The three times lTimeStart, lTimeEnd and lNotifyTime are 64-bit longs with no unit or
        /// epoch fixed by this class. Nothing checks that lTimeEnd is not before lTimeStart.
        /// </summary>
        private long _lTimeStart;

        private long _lTimeEnd;

        private string _sAppId = string.Empty;

        private string _sOpenId = string.Empty;

        private string _sMchId = string.Empty;

        private string _sBankType = string.Empty;

        private string _sTradeType = string.Empty;

        /// <summary>
        /// iTotalFee and iCashFee are independent ints that the class never compares, so an
        /// iCashFee larger than iTotalFee is written and read as is.
        /// </summary>
        private int _iTotalFee;

        private int _iCashFee;

        private long _lNotifyTime;

        public string sTransactionId
        {
            get
            {
                return this._sTransactionId;
            }
            set
            {
                this._sTransactionId = value;
            }
        }
        public long lTimeStart
        {
            get
            {
                return this._lTimeStart;
            }
            set
            {
                this._lTimeStart = value;
            }
        }
        public long lTimeEnd
        {
            get
            {
                return this._lTimeEnd;
            }
            set
            {
                this._lTimeEnd = value;
            }
        }
        public string sAppId
        {
            get
            {
                return this._sAppId;
            }
            set
            {
                this._sAppId = value;
            }
        }
        public string sOpenId
        {
            get
            {
                return this._sOpenId;
            }
            set
            {
                this._sOpenId = value;
            }
        }
        public string sMchId
        {
            get
            {
                return this._sMchId;
            }
            set
            {
                this._sMchId = value;
            }
        }
        public string sBankType
        {
            get
            {
                return this._sBankType;
            }
            set
            {
                this._sBankType = value;
            }
        }
        public string sTradeType
        {
            get
            {
                return this._sTradeType;
            }
            set
            {
                this._sTradeType = value;
            }
        }
        public int iTotalFee
        {
            get
            {
                return this._iTotalFee;
            }
            set
            {
                this._iTotalFee = value;
            }
        }
        public int iCashFee
        {
            get
            {
                return this._iCashFee;
            }
            set
            {
                this._iCashFee = value;
            }
        }
        public long lNotifyTime
        {
            get
            {
                return this._lNotifyTime;
            }
            set
            {
                this._lNotifyTime = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Longs, ints and strings are interleaved by tag, with longs at 1, 2 and 10 and ints
            // at 8 and 9. The static type of each argument picks the Write overload.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sTransactionId, 0);
            _os.Write(lTimeStart, 1);
            _os.Write(lTimeEnd, 2);
            _os.Write(sAppId, 3);
            _os.Write(sOpenId, 4);
            _os.Write(sMchId, 5);
            _os.Write(sBankType, 6);
            _os.Write(sTradeType, 7);
            _os.Write(iTotalFee, 8);
            _os.Write(iCashFee, 9);
            _os.Write(lNotifyTime, 10);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom must use the same tag per field as WriteTo, and passing the current value
            // gives Read the field's type.
            sTransactionId = _is.Read(sTransactionId, 0, false);
            lTimeStart = _is.Read(lTimeStart, 1, false);
            lTimeEnd = _is.Read(lTimeEnd, 2, false);
            sAppId = _is.Read(sAppId, 3, false);
            sOpenId = _is.Read(sOpenId, 4, false);
            sMchId = _is.Read(sMchId, 5, false);
            sBankType = _is.Read(sBankType, 6, false);
            sTradeType = _is.Read(sTradeType, 7, false);
            iTotalFee = _is.Read(iTotalFee, 8, false);
            iCashFee = _is.Read(iCashFee, 9, false);
            lNotifyTime = _is.Read(lNotifyTime, 10, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            // Labels are literal strings and must be edited by hand if a property is renamed.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sTransactionId, "sTransactionId");
            _ds.Display(lTimeStart, "lTimeStart");
            _ds.Display(lTimeEnd, "lTimeEnd");
            _ds.Display(sAppId, "sAppId");
            _ds.Display(sOpenId, "sOpenId");
            _ds.Display(sMchId, "sMchId");
            _ds.Display(sBankType, "sBankType");
            _ds.Display(sTradeType, "sTradeType");
            _ds.Display(iTotalFee, "iTotalFee");
            _ds.Display(iCashFee, "iCashFee");
            _ds.Display(lNotifyTime, "lNotifyTime");
        }
    }
}
