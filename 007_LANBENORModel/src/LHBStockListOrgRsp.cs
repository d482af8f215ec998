/*
 * Has the same layout as LHBStockListIdleMoneyRsp: a return code at tag 0, a message at 1, a date
 * at 2 and a list at 3. Here the list holds LHBStockListOrgItem rows. WriteTo, ReadFrom and
 * Display all walk the fields in that tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListOrgRsp : ProtocolStruct
    {
        public LHBStockListOrgRsp()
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
        /// This field has no initializer, so the list is null until a caller assigns it or ReadFrom
        /// fills it.
        /// </summary>
        private List<LHBStockListOrgItem> _vLHBStock;

        public List<LHBStockListOrgItem> vLHBStock
        {
            get { return _vLHBStock; }
            set
            {
                _vLHBStock = value;
            }
        }


        /// <summary>
        /// The tags 0 to 3 here are the contract with ReadFrom. Changing a number on one side only
        /// would decode a value into a different field.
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
        /// Passes each field's current value with its tag and stores the result. The tags match
        /// WriteTo one for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);

            sRetMsg = _is.Read(sRetMsg, 1, false);

            sDate = _is.Read(sDate, 2, false);

            vLHBStock = _is.Read(vLHBStock, 3, false);
        }

        /// <summary>
        /// Prints the code, message, date and list in tag order at the caller's nesting level.
        /// </summary>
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
