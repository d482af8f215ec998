/*
 * Holds a six-field row and serialises it with tags 0 to 5. It shares the code, name, type, rise
 * and net amount fields with LHBStockListItem and adds the string sBuySoldCmp. The tags do not
 * line up with LHBStockListItem: dRise is tag 3 here but tag 4 there, so neither row type can be
 * read as the other. LHBStockListOrgRsp carries a list of these rows.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListOrgItem : ProtocolStruct
    {
        public LHBStockListOrgItem()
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

        private int _eReasonType;

        public int eReasonType
        {
            get { return _eReasonType; }
            set
            {
                _eReasonType = value;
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

        private double _dNetBuyAmount;

        public double dNetBuyAmount
        {
            get { return _dNetBuyAmount; }
            set
            {
                _dNetBuyAmount = value;
            }
        }

        /// <summary>
        /// Stored as free text that defaults to empty. Nothing here parses or validates its
        /// content.
        /// </summary>
        private string _sBuySoldCmp = string.Empty;

        public string sBuySoldCmp
        {
            get { return _sBuySoldCmp; }
            set
            {
                _sBuySoldCmp = value;
            }
        }


        /// <summary>
        /// Tags run from sDtSecCode at 0 to sBuySoldCmp at 5. ReadFrom must keep the same numbers
        /// for a written row to decode into the same fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);

            _os.Write(sSecName, 1);

            _os.Write(eReasonType, 2);

            _os.Write(dRise, 3);

            _os.Write(dNetBuyAmount, 4);

            _os.Write(sBuySoldCmp, 5);
        }

        /// <summary>
        /// Assigns each Read result back in the same tag order that WriteTo uses. Each call is
        /// given the field's current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);

            sSecName = _is.Read(sSecName, 1, false);

            eReasonType = _is.Read(eReasonType, 2, false);

            dRise = _is.Read(dRise, 3, false);

            dNetBuyAmount = _is.Read(dNetBuyAmount, 4, false);

            sBuySoldCmp = _is.Read(sBuySoldCmp, 5, false);
        }

        /// <summary>
        /// Display order matches tag order, so the printed output lists the fields in the order
        /// they are serialised.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));

            _ds.Display(sSecName, l.ej(1628065405));

            _ds.Display(eReasonType, l.ej(1628098841));

            _ds.Display(dRise, l.ej(1628099044));

            _ds.Display(dNetBuyAmount, l.ej(1628098995));

            _ds.Display(sBuySoldCmp, l.ej(1628105819));
        }

    }
}
