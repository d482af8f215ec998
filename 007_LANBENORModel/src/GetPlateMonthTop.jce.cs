/*
 * Holds a request and a response message built on ProtocolStruct, each with plain properties over
 * private fields. WriteTo puts every field into a wrapped encode stream under its own numeric tag,
 * ReadFrom takes the same tags back out, and Display lists the fields by name in tag order. The
 * request names a plate by sPlateCode plus iYear and iMonth. The response echoes the code, year
 * and month, and adds sPlateName and a list of HisTopSecItem entries.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPlateMonthTopReq : ProtocolStruct
    {

        /// <summary>
        /// Starts as string.Empty rather than null, so an unset code goes to WriteTo and Display as
        /// an empty string.
        /// </summary>
        private string _sPlateCode = string.Empty;
        private int _iYear = 0;
        private int _iMonth = 0;
        public GetPlateMonthTopReq() { }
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
        public int iMonth
        {
            get { return this._iMonth; }
            set { this._iMonth = value; }
        }
        /// <summary>
        /// Writes sPlateCode, iYear and iMonth under tags 0, 1 and 2, matching the reads in
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.iYear, 1);
            _es.Write(this.iMonth, 2);
        }
        /// <summary>
        /// Each scalar Read call gets the field's current value along with the tag, and the
        /// returned value is stored back into the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            this.iMonth = _is.Read(this.iMonth, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iMonth, "iMonth");
        }
    }

    /// <summary>
    /// Tags are numbered per message: iYear and iMonth are tags 1 and 2 in the request but 3 and 4
    /// here, because sPlateName and vItem take tags 1 and 2.
    /// </summary>
    public sealed class GetPlateMonthTopRsp : ProtocolStruct
    {

        private string _sPlateCode = string.Empty;
        private string _sPlateName = string.Empty;
        /// <summary>
        /// The only field that starts null. The two strings start empty and the ints start at 0.
        /// </summary>
        private List<HisTopSecItem> _vItem = null;
        private int _iYear = 0;
        private int _iMonth = 0;
        public GetPlateMonthTopRsp() { }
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
        public int iMonth
        {
            get { return this._iMonth; }
            set { this._iMonth = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.sPlateName, 1);
            _es.Write(this.vItem, 2);
            _es.Write(this.iYear, 3);
            _es.Write(this.iMonth, 4);
        }
        /// <summary>
        /// Reads tags 0 to 4 in the order WriteTo writes them; a field added later needs a new tag
        /// in WriteTo, ReadFrom and Display alike.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.sPlateName = _is.Read(this.sPlateName, 1, false);
            this.vItem = _is.Read(this.vItem, 2, false);
            this.iYear = _is.Read(this.iYear, 3, false);
            this.iMonth = _is.Read(this.iMonth, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.sPlateName, "sPlateName");
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iMonth, "iMonth");
        }
    }
}
