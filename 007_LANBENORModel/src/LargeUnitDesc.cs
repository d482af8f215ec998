/*
 * Holds one snapshot of seventeen values: a name and a code, an integer time, two float prices,
 * twelve long counters and an integer type. The fields are serialised with tags 0 to 16 in
 * declaration order. ReadFrom reads them back by the same tags, and Display prints them in the
 * same order. LargeUnitDescListRsp carries a list of these snapshots.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LargeUnitDesc : ProtocolStruct
    {
        public LargeUnitDesc()
        {
        }

        /// <summary>
        /// The name comes first at tag 0 and the code at tag 1. This is the reverse of
        /// LHBStockListItem, so the two row types do not share a tag layout even for these two
        /// strings.
        /// </summary>
        private string _sSecName = string.Empty;
        //!< 股票名称

        public string sSecName
        {
            get { return _sSecName; }
            set
            {
                _sSecName = value;
            }
        }

        private string _sDtSecCode = string.Empty;
        //!< 股票ID

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set
            {
                _sDtSecCode = value;
            }
        }

        /// <summary>
        /// Stored as an int. How it encodes a time is not defined here. LargeUnitDescListReq
        /// carries an int of the same kind at its tag 0.
        /// </summary>
        private int _iTime;
        //!< 数据时间

        public int iTime
        {
            get { return _iTime; }
            set
            {
                _iTime = value;
            }
        }

        /// <summary>
        /// A float rather than a double, like fClose, so both prices keep about seven significant
        /// digits.
        /// </summary>
        private float _fNow;
        //!< 最新价

        public float fNow
        {
            get { return _fNow; }
            set
            {
                _fNow = value;
            }
        }

        /// <summary>
        /// The counters from here through lPostLargeSell are longs. Values beyond the int range of
        /// about 2.1 billion are kept without overflow.
        /// </summary>
        private long _lLargeBuy;
        //!< 大单主动买入

        public long lLargeBuy
        {
            get { return _lLargeBuy; }
            set
            {
                _lLargeBuy = value;
            }
        }

        private long _lLargeSell;
        //!< 大单主动卖出

        public long lLargeSell
        {
            get { return _lLargeSell; }
            set
            {
                _lLargeSell = value;
            }
        }

        private long _lSuperBuy;
        //!< 超大单主动买

        public long lSuperBuy
        {
            get { return _lSuperBuy; }
            set
            {
                _lSuperBuy = value;
            }
        }

        private long _lSuperSell;
        //!< 超大单主动卖

        public long lSuperSell
        {
            get { return _lSuperSell; }
            set
            {
                _lSuperSell = value;
            }
        }

        private long _lSuperLargeBuy;
        //!< 特大单主动买

        public long lSuperLargeBuy
        {
            get { return _lSuperLargeBuy; }
            set
            {
                _lSuperLargeBuy = value;
            }
        }

        private long _lSuperLargeSell;
        //!< 特大单主动卖

        public long lSuperLargeSell
        {
            get { return _lSuperLargeSell; }
            set
            {
                _lSuperLargeSell = value;
            }
        }

        /// <summary>
        /// Stored separately from the buy and sell counters. This class derives no totals or
        /// differences between any of its fields.
        /// </summary>
        private long _lCancelBuy;
        //!< 撤买

        public long lCancelBuy
        {
            get { return _lCancelBuy; }
            set
            {
                _lCancelBuy = value;
            }
        }

        private long _lCancelSell;
        //!< 撤卖

        public long lCancelSell
        {
            get { return _lCancelSell; }
            set
            {
                _lCancelSell = value;
            }
        }

        /// <summary>
        /// Tags 12 and 13 go to this pair, which follows the cancel counters at 10 and 11.
        /// </summary>
        private long _lPostLargeBuy;
        //!< 挂大单买入

        public long lPostLargeBuy
        {
            get { return _lPostLargeBuy; }
            set
            {
                _lPostLargeBuy = value;
            }
        }

        private long _lPostLargeSell;
        //!< 挂大单卖出

        public long lPostLargeSell
        {
            get { return _lPostLargeSell; }
            set
            {
                _lPostLargeSell = value;
            }
        }

        private float _fClose;
        //!< 收盘价

        public float fClose
        {
            get { return _fClose; }
            set
            {
                _fClose = value;
            }
        }

        /// <summary>
        /// An integer type code whose values are not listed here. It is written at tag 15, between
        /// the closing price and lFenDan.
        /// </summary>
        private int _ePanKouType;

        public int ePanKouType
        {
            get { return _ePanKouType; }
            set
            {
                _ePanKouType = value;
            }
        }

        /// <summary>
        /// The last field, at tag 16. A field added after it would take tag 17, so the earlier tags
        /// keep their positions.
        /// </summary>
        private long _lFenDan;
        //!< 分单计数

        public long lFenDan
        {
            get { return _lFenDan; }
            set
            {
                _lFenDan = value;
            }
        }


        /// <summary>
        /// Writes all seventeen fields. The tag numbers are the contract with ReadFrom: changing
        /// one here without the matching line there would decode the value into a different field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sSecName, 0);

            _os.Write(sDtSecCode, 1);

            _os.Write(iTime, 2);

            _os.Write(fNow, 3);

            _os.Write(lLargeBuy, 4);

            _os.Write(lLargeSell, 5);

            _os.Write(lSuperBuy, 6);

            _os.Write(lSuperSell, 7);

            _os.Write(lSuperLargeBuy, 8);

            _os.Write(lSuperLargeSell, 9);

            _os.Write(lCancelBuy, 10);

            _os.Write(lCancelSell, 11);

            _os.Write(lPostLargeBuy, 12);

            _os.Write(lPostLargeSell, 13);

            _os.Write(fClose, 14);

            _os.Write(ePanKouType, 15);

            _os.Write(lFenDan, 16);
        }

        /// <summary>
        /// Each Read gets the field's current value and its tag. The results overwrite the fields
        /// in the same order WriteTo sends them, from the name at 0 to lFenDan at 16.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecName = _is.Read(sSecName, 0, false);

            sDtSecCode = _is.Read(sDtSecCode, 1, false);

            iTime = _is.Read(iTime, 2, false);

            fNow = _is.Read(fNow, 3, false);

            lLargeBuy = _is.Read(lLargeBuy, 4, false);

            lLargeSell = _is.Read(lLargeSell, 5, false);

            lSuperBuy = _is.Read(lSuperBuy, 6, false);

            lSuperSell = _is.Read(lSuperSell, 7, false);

            lSuperLargeBuy = _is.Read(lSuperLargeBuy, 8, false);

            lSuperLargeSell = _is.Read(lSuperLargeSell, 9, false);

            lCancelBuy = _is.Read(lCancelBuy, 10, false);

            lCancelSell = _is.Read(lCancelSell, 11, false);

            lPostLargeBuy = _is.Read(lPostLargeBuy, 12, false);

            lPostLargeSell = _is.Read(lPostLargeSell, 13, false);

            fClose = _is.Read(fClose, 14, false);

            ePanKouType = _is.Read(ePanKouType, 15, false);

            lFenDan = _is.Read(lFenDan, 16, false);
        }

        /// <summary>
        /// Prints in tag order, so the name comes before the code, the same as in the write order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sSecName, l.ej(1628065405));

            _ds.Display(sDtSecCode, l.ej(1628065587));

            _ds.Display(iTime, l.ej(1628066483));

            _ds.Display(fNow, l.ej(1628073376));

            _ds.Display(lLargeBuy, l.ej(1628105967));

            _ds.Display(lLargeSell, l.ej(1628105951));

            _ds.Display(lSuperBuy, l.ej(1628105934));

            _ds.Display(lSuperSell, l.ej(1628105918));

            _ds.Display(lSuperLargeBuy, l.ej(1628105901));

            _ds.Display(lSuperLargeSell, l.ej(1628105880));

            _ds.Display(lCancelBuy, l.ej(1628105858));

            _ds.Display(lCancelSell, l.ej(1628106609));

            _ds.Display(lPostLargeBuy, l.ej(1628106591));

            _ds.Display(lPostLargeSell, l.ej(1628106571));

            _ds.Display(fClose, l.ej(1628046031));

            _ds.Display(ePanKouType, l.ej(1628106550));

            _ds.Display(lFenDan, l.ej(1628106532));
        }

    }
}
