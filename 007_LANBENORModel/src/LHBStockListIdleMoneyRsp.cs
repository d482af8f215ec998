/*
 * Carries a result code, a message, a date string and a list of LHBStockListIdleMoneyDayItem
 * entries, and moves them to and from the protocol streams. WriteTo and ReadFrom use the same
 * tags, 0 to 3, so an instance written on one side can be filled on the other. Display prints the
 * same four fields in tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListIdleMoneyRsp : ProtocolStruct
    {
        public LHBStockListIdleMoneyRsp()
        {
        }

        private int _iRetCode;

        public int iRetCode
        {
            get { return _iRetCode; }
            set
            {
                _iRetCode = value;
            }
        }

        private string _sRetMsg = string.Empty;

        public string sRetMsg
        {
            get { return _sRetMsg; }
            set
            {
                _sRetMsg = value;
            }
        }

        private string _sDate = string.Empty;

        public string sDate
        {
            get { return _sDate; }
            set
            {
                _sDate = value;
            }
        }

        /// <summary>
        /// This list has no initializer, so it starts as null while the strings start empty. Check
        /// it for null before iterating unless ReadFrom or a caller has set it.
        /// </summary>
        private List<LHBStockListIdleMoneyDayItem> _vLHBStock;

        public List<LHBStockListIdleMoneyDayItem> vLHBStock
        {
            get { return _vLHBStock; }
            set
            {
                _vLHBStock = value;
            }
        }


        /// <summary>
        /// These tag numbers must match those in ReadFrom. Swapping two of them on one side only
        /// would put decoded data into the wrong field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iRetCode, 0);

            _os.Write(sRetMsg, 1);

            _os.Write(sDate, 2);

            _os.Write(vLHBStock, 3);
        }

        /// <summary>
        /// Each Read call gets the field's current value and its tag, and its result is assigned
        /// back. The field ends up holding whatever the call returns for that tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);

            sRetMsg = _is.Read(sRetMsg, 1, false);

            sDate = _is.Read(sDate, 2, false);

            vLHBStock = _is.Read(vLHBStock, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iRetCode, l.ej(1628065528));

            _ds.Display(sRetMsg, l.ej(1628065513));

            _ds.Display(sDate, l.ej(1628062214));

            _ds.Display(vLHBStock, l.ej(1628106128));
        }

    }
}
