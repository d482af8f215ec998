/*
 * Response holding a date, a list of LHBStockListItem rows, a return code and a message. Unlike
 * the other responses in this group, the date and list come first: sDate is tag 0 and iRetCode is
 * tag 2. Its layout therefore differs from LHBStockListOrgRsp even though the set of fields is
 * similar.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListRspExt : ProtocolStruct
    {
        public LHBStockListRspExt()
        {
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
        /// Null until assigned or decoded. Only the strings get empty defaults.
        /// </summary>
        private List<LHBStockListItem> _vLHBStock;

        public List<LHBStockListItem> vLHBStock
        {
            get { return _vLHBStock; }
            set
            {
                _vLHBStock = value;
            }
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


        /// <summary>
        /// For example, a reader expecting iRetCode at tag 0 would find sDate there instead. This
        /// order must stay matched with ReadFrom and with whatever produces the data.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDate, 0);

            _os.Write(vLHBStock, 1);

            _os.Write(iRetCode, 2);

            _os.Write(sRetMsg, 3);
        }

        /// <summary>
        /// Reads by the same tag numbers as WriteTo. Display also follows this date, list, code,
        /// message order.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);

            vLHBStock = _is.Read(vLHBStock, 1, false);

            iRetCode = _is.Read(iRetCode, 2, false);

            sRetMsg = _is.Read(sRetMsg, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDate, l.ej(1628062214));

            _ds.Display(vLHBStock, l.ej(1628106128));

            _ds.Display(iRetCode, l.ej(1628065528));

            _ds.Display(sRetMsg, l.ej(1628065513));
        }

    }
}
