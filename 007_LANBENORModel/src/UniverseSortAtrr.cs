/*
 * A two-int sort setting, iSortField under tag 0 and iSortType under tag 1, which
 * UniverseSignalListReq nests under its own tag 3. It writes, reads and displays the two ints in
 * tag order, and both start at zero.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UniverseSortAtrr : ProtocolStruct
    {
        private int _iSortField;
        private int _iSortType;
        public UniverseSortAtrr()
        {
        }

        public int iSortField
        {
            get
            {
                return this._iSortField;
            }
            set
            {
                this._iSortField = value;
            }
        }
        public int iSortType
        {
            get
            {
                return this._iSortType;
            }
            set
            {
                this._iSortType = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._iSortField, 0);
            os.Write(this._iSortType, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom must keep the same tag-to-field pairing as WriteTo; swapping the tags here
            // alone would swap the two values on decode.
            this._iSortField = _is.Read(this._iSortField, 0, false);
            this._iSortType = _is.Read(this._iSortType, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iSortField, "iSortField");
            _ds.Display(this._iSortType, "iSortType");
        }
    }
}
