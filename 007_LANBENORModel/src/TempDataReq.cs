/*
 * Forms a request for a key together with a start time, an end time, a cycle type, a temp-key
 * number and a cycle count. These are written under tags 0 to 5, read back under the same tags and
 * printed by Display. All the fields except sKey are ints, so the times use the int range.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TempDataReq : ProtocolStruct
    {
        public TempDataReq()
        {
        }
        public string sKey
        {
            get
            {
                return this._sKey;
            }
            set
            {
                this._sKey = value;
            }
        }
        /// <summary>
        /// The start time and end time are plain ints, and the class does not check that the start
        /// comes before the end.
        /// </summary>
        public int iStartTime
        {
            get
            {
                return this._iStartTime;
            }
            set
            {
                this._iStartTime = value;
            }
        }
        public int iEndTime
        {
            get
            {
                return this._iEndTime;
            }
            set
            {
                this._iEndTime = value;
            }
        }
        public int eCycleType
        {
            get
            {
                return this._eCycleType;
            }
            set
            {
                this._eCycleType = value;
            }
        }
        public int eTempKey
        {
            get
            {
                return this._eTempKey;
            }
            set
            {
                this._eTempKey = value;
            }
        }
        public int iCycleCount
        {
            get
            {
                return this._iCycleCount;
            }
            set
            {
                this._iCycleCount = value;
            }
        }
        /// <summary>
        /// Tags run from 0 to 5 in declaration order. ReadFrom must use the same numbers for each
        /// field to land back where it was written.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sKey, 0);
            _os.Write(this.iStartTime, 1);
            _os.Write(this.iEndTime, 2);
            _os.Write(this.eCycleType, 3);
            _os.Write(this.eTempKey, 4);
            _os.Write(this.iCycleCount, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sKey = _is.Read(this.sKey, 0, false);
            this.iStartTime = _is.Read(this.iStartTime, 1, false);
            this.iEndTime = _is.Read(this.iEndTime, 2, false);
            this.eCycleType = _is.Read(this.eCycleType, 3, false);
            this.eTempKey = _is.Read(this.eTempKey, 4, false);
            this.iCycleCount = _is.Read(this.iCycleCount, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sKey, "sKey");
            _ds.Display(this.iStartTime, "iStartTime");
            _ds.Display(this.iEndTime, "iEndTime");
            _ds.Display(this.eCycleType, "eCycleType");
            _ds.Display(this.eTempKey, "eTempKey");
            _ds.Display(this.iCycleCount, "iCycleCount");
        }
        private string _sKey = string.Empty;
        private int _iStartTime;
        private int _iEndTime;
        private int _eCycleType;
        private int _eTempKey;
        /// <summary>
        /// The cycle count defaults to 1, not 0, so a request that never sets it still asks for one
        /// cycle. The other ints default to 0, and sKey defaults to string.Empty.
        /// </summary>
        private int _iCycleCount = 1;
    }
}
