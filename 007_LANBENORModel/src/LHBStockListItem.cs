/*
 * Holds one row of ten values: a code, a name, an integer type and seven numeric figures. The
 * fields are serialised with tags 0 to 9 in declaration order. LHBStockListRspExt carries a list
 * of these rows. ReadFrom reads back by the same tags that WriteTo uses, and Display prints the
 * fields in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListItem : ProtocolStruct
    {
        public LHBStockListItem()
        {
        }

        private string _sDtSecCode = string.Empty;

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set
            {
                _sDtSecCode = value;
            }
        }

        private string _sSecName = string.Empty;

        public string sSecName
        {
            get { return _sSecName; }
            set
            {
                _sSecName = value;
            }
        }

        /// <summary>
        /// Kept as a plain int rather than an enum type. Any integer value survives a round trip
        /// unchanged, and nothing here checks its range.
        /// </summary>
        private int _eReasonType;

        public int eReasonType
        {
            get { return _eReasonType; }
            set
            {
                _eReasonType = value;
            }
        }

        /// <summary>
        /// This is the only float among the numeric figures; the rest are doubles. It keeps about
        /// seven significant digits where the doubles keep about fifteen.
        /// </summary>
        private float _fNow;

        public float fNow
        {
            get { return _fNow; }
            set
            {
                _fNow = value;
            }
        }

        private double _dRise;

        public double dRise
        {
            get { return _dRise; }
            set
            {
                _dRise = value;
            }
        }

        /// <summary>
        /// The total, buy, sold, net and ratio figures are stored independently. Nothing here
        /// checks that the net figure matches buy minus sold or recomputes the ratio, so each value
        /// is kept exactly as given.
        /// </summary>
        private double _dTotalAmount;

        public double dTotalAmount
        {
            get { return _dTotalAmount; }
            set
            {
                _dTotalAmount = value;
            }
        }

        private double _dTotalBuyAmount;

        public double dTotalBuyAmount
        {
            get { return _dTotalBuyAmount; }
            set
            {
                _dTotalBuyAmount = value;
            }
        }

        private double _dTotalSoldAmount;

        public double dTotalSoldAmount
        {
            get { return _dTotalSoldAmount; }
            set
            {
                _dTotalSoldAmount = value;
            }
        }

        private double _dNetBuyAmount;

        public double dNetBuyAmount
        {
            get { return _dNetBuyAmount; }
            set
            {
                _dNetBuyAmount = value;
            }
        }

        private double _dNetBuyRatio;

        public double dNetBuyRatio
        {
            get { return _dNetBuyRatio; }
            set
            {
                _dNetBuyRatio = value;
            }
        }


        /// <summary>
        /// Tags 0 to 9 follow field order, and ReadFrom matches by these numbers. A new field
        /// appended as tag 10 leaves the existing tags unchanged, whereas renumbering would send
        /// values into different fields on decode.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);

            _os.Write(sSecName, 1);

            _os.Write(eReasonType, 2);

            _os.Write(fNow, 3);

            _os.Write(dRise, 4);

            _os.Write(dTotalAmount, 5);

            _os.Write(dTotalBuyAmount, 6);

            _os.Write(dTotalSoldAmount, 7);

            _os.Write(dNetBuyAmount, 8);

            _os.Write(dNetBuyRatio, 9);
        }

        /// <summary>
        /// Mirrors WriteTo tag for tag. Each call receives the field's current value, and its
        /// result overwrites the field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);

            sSecName = _is.Read(sSecName, 1, false);

            eReasonType = _is.Read(eReasonType, 2, false);

            fNow = _is.Read(fNow, 3, false);

            dRise = _is.Read(dRise, 4, false);

            dTotalAmount = _is.Read(dTotalAmount, 5, false);

            dTotalBuyAmount = _is.Read(dTotalBuyAmount, 6, false);

            dTotalSoldAmount = _is.Read(dTotalSoldAmount, 7, false);

            dNetBuyAmount = _is.Read(dNetBuyAmount, 8, false);

            dNetBuyRatio = _is.Read(dNetBuyRatio, 9, false);
        }

        /// <summary>
        /// Prints the ten fields in tag order through a ProtocolDisplayer built on the caller's
        /// builder and nesting level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));

            _ds.Display(sSecName, l.ej(1628065405));

            _ds.Display(eReasonType, l.ej(1628098841));

            _ds.Display(fNow, l.ej(1628073376));

            _ds.Display(dRise, l.ej(1628099044));

            _ds.Display(dTotalAmount, l.ej(1628098690));

            _ds.Display(dTotalBuyAmount, l.ej(1628099439));

            _ds.Display(dTotalSoldAmount, l.ej(1628099417));

            _ds.Display(dNetBuyAmount, l.ej(1628098995));

            _ds.Display(dNetBuyRatio, l.ej(1628106112));
        }

    }
}
