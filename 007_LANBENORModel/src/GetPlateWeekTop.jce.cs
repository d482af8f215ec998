/*
 * Carries a request and a response message for a plate code keyed by iYear and iWeekDay, both
 * derived from ProtocolStruct with properties over private fields. WriteTo encodes each field
 * under a numeric tag into a wrapped encode stream, ReadFrom decodes the same tags into the
 * properties, and Display prints each field with its name. The response echoes the plate code,
 * year and iWeekDay, and adds sPlateName and a HisTopSecItem list.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPlateWeekTopReq : ProtocolStruct
    {

        private string _sPlateCode = string.Empty;
        private int _iYear = 0;
        /// <summary>
        /// An int defaulting to 0; no range is enforced on it in these classes.
        /// </summary>
        private int _iWeekDay = 0;
        public GetPlateWeekTopReq() { }
        public string sPlateCode
        {
            get { return this._sPlateCode; }
            set { this._sPlateCode = value; }
        }
        public int iYear
        {
            get { return this._iYear; }
            set { this._iYear = value; }
        }
        public int iWeekDay
        {
            get { return this._iWeekDay; }
            set { this._iWeekDay = value; }
        }
        /// <summary>
        /// Tags 0, 1 and 2 carry sPlateCode, iYear and iWeekDay, in the same order ReadFrom reads
        /// them.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.iYear, 1);
            _es.Write(this.iWeekDay, 2);
        }
        /// <summary>
        /// Each Read call receives the current field value and the tag, and its result is assigned
        /// back to the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            this.iWeekDay = _is.Read(this.iWeekDay, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iWeekDay, "iWeekDay");
        }
    }

    /// <summary>
    /// Tag layout: sPlateCode 0, sPlateName 1, vItem 2, iYear 3, iWeekDay 4. For example, iWeekDay
    /// moves from tag 2 in the request to tag 4 here.
    /// </summary>
    public sealed class GetPlateWeekTopRsp : ProtocolStruct
    {

        private string _sPlateCode = string.Empty;
        private string _sPlateName = string.Empty;
        /// <summary>
        /// Null until set or decoded, while the two strings default to string.Empty and the ints to
        /// 0.
        /// </summary>
        private List<HisTopSecItem> _vItem = null;
        private int _iYear = 0;
        private int _iWeekDay = 0;
        public GetPlateWeekTopRsp() { }
        public string sPlateCode
        {
            get { return this._sPlateCode; }
            set { this._sPlateCode = value; }
        }
        public string sPlateName
        {
            get { return this._sPlateName; }
            set { this._sPlateName = value; }
        }
        public List<HisTopSecItem> vItem
        {
            get { return this._vItem; }
            set { this._vItem = value; }
        }
        public int iYear
        {
            get { return this._iYear; }
            set { this._iYear = value; }
        }
        public int iWeekDay
        {
            get { return this._iWeekDay; }
            set { this._iWeekDay = value; }
        }
        /// <summary>
        /// WriteTo, ReadFrom and Display all handle the five fields in the same tag order, so any
        /// reorder or new field has to be mirrored in all three.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.sPlateName, 1);
            _es.Write(this.vItem, 2);
            _es.Write(this.iYear, 3);
            _es.Write(this.iWeekDay, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.sPlateName = _is.Read(this.sPlateName, 1, false);
            this.vItem = _is.Read(this.vItem, 2, false);
            this.iYear = _is.Read(this.iYear, 3, false);
            this.iWeekDay = _is.Read(this.iWeekDay, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.sPlateName, "sPlateName");
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iWeekDay, "iWeekDay");
        }
    }
}
