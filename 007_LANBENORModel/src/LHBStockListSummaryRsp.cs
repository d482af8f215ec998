/*
 * Response that pairs the usual code, message and date at tags 0 to 2 with a nested
 * LHBStockListSummary at tag 3. WriteTo passes the nested object to the stream as one value.
 * ReadFrom rebuilds it with Read<LHBStockListSummary>, so the summary's own tags 0 to 2 are
 * encoded inside this field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListSummaryRsp : ProtocolStruct
    {
        public LHBStockListSummaryRsp()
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
        //!< 请求结果信息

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
        /// Null until it is assigned or decoded, so a fresh response has no summary object.
        /// </summary>
        private LHBStockListSummary _stLHBSummary;

        public LHBStockListSummary stLHBSummary
        {
            get { return _stLHBSummary; }
            set
            {
                _stLHBSummary = value;
            }
        }


        /// <summary>
        /// Writes the scalar fields first and the nested summary last, under tag 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iRetCode, 0);

            _os.Write(sRetMsg, 1);

            _os.Write(sDate, 2);

            _os.Write(stLHBSummary, 3);
        }

        /// <summary>
        /// The summary is read by tag only and replaces the previous reference. The scalar fields
        /// pass their current values into Read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);

            sRetMsg = _is.Read(sRetMsg, 1, false);

            sDate = _is.Read(sDate, 2, false);

            stLHBSummary = _is.Read<LHBStockListSummary>(3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iRetCode, l.ej(1628065528));

            _ds.Display(sRetMsg, l.ej(1628065513));

            _ds.Display(sDate, l.ej(1628062214));

            _ds.Display(stLHBSummary, l.ej(1628105747));
        }

    }
}
