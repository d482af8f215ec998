/*
 * Packs seven request fields into one protocol struct, written and read in one order under tags 0
 * to 6. Display lists them by property name. The security code starts as an empty string and vGuid
 * as null. The other five are ints that start at zero, and the class checks none of them.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    /// <summary>
    /// 分时图请求
    /// </summary>
    public sealed class TrendReq : ProtocolStruct
    {
        
        /// <summary>
        /// Empty rather than null by default, so an unset code still goes out as a string.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        
        /// <summary>
        /// No initializer, so the array is null until set. The setter stores the array reference it
        /// is given, so later changes to that array's contents show through this property.
        /// </summary>
        private byte[] _vGuid;
        
        /// <summary>
        /// A plain int, so any value passes through to tag 2 unchecked.
        /// </summary>
        private int _eTrendReqType;
        
        /// <summary>
        /// These four fields are plain ints with no bounds; negative values are stored and written
        /// as given.
        /// </summary>
        private int _iStartxh;
        
        private int _iMinute;
        
        private int _iWantnum;
        
        private int _iReqDataMinute;
        
        public TrendReq()
        {
        }
        
        public string sDtSecCode
        {
            get
            {
                return this._sDtSecCode;
            }
            set
            {
                this._sDtSecCode = value;
            }
        }
        
        public byte[] vGuid
        {
            get
            {
                return this._vGuid;
            }
            set
            {
                this._vGuid = value;
            }
        }
        
        public int eTrendReqType
        {
            get
            {
                return this._eTrendReqType;
            }
            set
            {
                this._eTrendReqType = value;
            }
        }
        
        public int iStartxh
        {
            get
            {
                return this._iStartxh;
            }
            set
            {
                this._iStartxh = value;
            }
        }
        
        public int iMinute
        {
            get
            {
                return this._iMinute;
            }
            set
            {
                this._iMinute = value;
            }
        }
        
        public int iWantnum
        {
            get
            {
                return this._iWantnum;
            }
            set
            {
                this._iWantnum = value;
            }
        }
        
        public int iReqDataMinute
        {
            get
            {
                return this._iReqDataMinute;
            }
            set
            {
                this._iReqDataMinute = value;
            }
        }
        
        /// <summary>
        /// Tags 0 to 6 here must match ReadFrom field by field, or a value would land in the wrong
        /// property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.vGuid, 1);
            _os.Write(this.eTrendReqType, 2);
            _os.Write(this.iStartxh, 3);
            _os.Write(this.iMinute, 4);
            _os.Write(this.iWantnum, 5);
            _os.Write(this.iReqDataMinute, 6);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            // The decoded byte array replaces the reference held before.
            this.vGuid = _is.Read(this.vGuid, 1, false);
            this.eTrendReqType = _is.Read(this.eTrendReqType, 2, false);
            this.iStartxh = _is.Read(this.iStartxh, 3, false);
            this.iMinute = _is.Read(this.iMinute, 4, false);
            this.iWantnum = _is.Read(this.iWantnum, 5, false);
            this.iReqDataMinute = _is.Read(this.iReqDataMinute, 6, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            // The byte array goes to the displayer unchanged; how bytes are rendered is decided by
            // ProtocolDisplayer.
            _ds.Display(this.vGuid, "vGuid");
            _ds.Display(this.eTrendReqType, "eTrendReqType");
            _ds.Display(this.iStartxh, "iStartxh");
            _ds.Display(this.iMinute, "iMinute");
            _ds.Display(this.iWantnum, "iWantnum");
            _ds.Display(this.iReqDataMinute, "iReqDataMinute");
        }
    }
}
#pragma warning restore 1591
