/*
 * Carries four ints (eSortField, eSortDir, iStartIdx and iWantNum). WriteTo encodes them under
 * tags 0 to 3 in declaration order, ReadFrom decodes the same tags back into the properties, and
 * Display prints each by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WindCodeReq : ProtocolStruct
    {
        public WindCodeReq()
        {
        }

        /// <summary>
        /// Both sort settings are plain ints, not enum types, so the stream carries whatever
        /// integer is stored; this class enforces no range on them or on the index and count below.
        /// </summary>
        private int _eSortField;

        private int _eSortDir;

        private int _iStartIdx;

        private int _iWantNum;

        public int eSortField
        {
            get
            {
                return this._eSortField;
            }
            set
            {
                this._eSortField = value;
            }
        }
        public int eSortDir
        {
            get
            {
                return this._eSortDir;
            }
            set
            {
                this._eSortDir = value;
            }
        }
        public int iStartIdx
        {
            get
            {
                return this._iStartIdx;
            }
            set
            {
                this._iStartIdx = value;
            }
        }
        public int iWantNum
        {
            get
            {
                return this._iWantNum;
            }
            set
            {
                this._iWantNum = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag here is the key ReadFrom reads by, so a renumbering must be made on both
            // sides together. Otherwise values would be decoded into the wrong properties.
            _os.Write(eSortField, 0);
            _os.Write(eSortDir, 1);
            _os.Write(iStartIdx, 2);
            _os.Write(iWantNum, 3);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eSortField = _is.Read(eSortField, 0, false);
            eSortDir = _is.Read(eSortDir, 1, false);
            iStartIdx = _is.Read(iStartIdx, 2, false);
            iWantNum = _is.Read(iWantNum, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(eSortField, "eSortField");
            _ds.Display(eSortDir, "eSortDir");
            _ds.Display(iStartIdx, "iStartIdx");
            _ds.Display(iWantNum, "iWantNum");
        }
    }
}
