/*
 * Carries a list of SortGenData entries under tag 0 and an sOpDate string under tag 1. Each entry
 * is encoded with its own WriteTo through the generic list overloads. Display prints the list and
 * then the date.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public sealed class SortGenDataRsp : ProtocolStruct
    {

        public SortGenDataRsp()
        {
        }

        /// <summary>
        /// The list starts null, unlike sOpDate, which starts empty.
        /// </summary>
        private List<SortGenData> _vtSortGenData;
        
        public List<SortGenData> vtSortGenData
        {
            get { return _vtSortGenData; }
            set { _vtSortGenData = value; }
        }

        private string _sOpDate = string.Empty;
        
        public string sOpDate
        {
            get { return _sOpDate; }
            set { _sOpDate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write<SortGenData>(vtSortGenData, 0);
            _es.Write(sOpDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is handed to Read for tag 0, and the field takes whatever list
            // comes back.
            vtSortGenData = _is.Read<SortGenData>(vtSortGenData, 0, false);
            sOpDate = _is.Read(sOpDate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<SortGenData>(vtSortGenData, "vtSortGenData");
            _ds.Display(sOpDate, "sOpDate");
        }
    }
}
