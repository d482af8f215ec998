/*
 * Pairs a request and a response ProtocolStruct that differ from the month variant only in using a
 * trading-day string in place of a month number. Each class keeps private fields behind properties
 * and has three methods over them. WriteTo encodes the fields by numeric tag into a wrapped
 * stream, ReadFrom decodes the same tags, and Display lists the fields by name. The response
 * repeats sPlateCode, iYear and sTradingDay from the request, and adds sPlateName and a list of
 * HisTopSecItem entries.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPlatePeriodTopReq : ProtocolStruct
    {

        private string _sPlateCode = string.Empty;
        private int _iYear = 0;
        /// <summary>
        /// Held as a string, defaulting to string.Empty; no format is checked or parsed anywhere in
        /// these classes.
        /// </summary>
        private string _sTradingDay = string.Empty;
        public GetPlatePeriodTopReq() { }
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
        public string sTradingDay
        {
            get { return this._sTradingDay; }
            set { this._sTradingDay = value; }
        }
        /// <summary>
        /// Writes sPlateCode, iYear and sTradingDay under tags 0, 1 and 2; ReadFrom must use the
        /// same tags.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.iYear, 1);
            _es.Write(this.sTradingDay, 2);
        }
        /// <summary>
        /// Strings and the int are read with their current value passed along, and each returned
        /// value overwrites the field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            this.sTradingDay = _is.Read(this.sTradingDay, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.sTradingDay, "sTradingDay");
        }
    }

    /// <summary>
    /// Layout: sPlateCode 0, sPlateName 1, vItem 2, iYear 3, sTradingDay 4. So iYear sits at tag 1
    /// in the request but at tag 3 here.
    /// </summary>
    public sealed class GetPlatePeriodTopRsp : ProtocolStruct
    {

        private string _sPlateCode = string.Empty;
        private string _sPlateName = string.Empty;
        /// <summary>
        /// Null until set or decoded; unlike the strings, it has no empty default.
        /// </summary>
        private List<HisTopSecItem> _vItem = null;
        private int _iYear = 0;
        private string _sTradingDay = string.Empty;
        public GetPlatePeriodTopRsp() { }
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
        public string sTradingDay
        {
            get { return this._sTradingDay; }
            set { this._sTradingDay = value; }
        }
        /// <summary>
        /// The write order follows tags 0 to 4, and ReadFrom and Display follow the same order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.sPlateCode, 0);
            _es.Write(this.sPlateName, 1);
            _es.Write(this.vItem, 2);
            _es.Write(this.iYear, 3);
            _es.Write(this.sTradingDay, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.sPlateName = _is.Read(this.sPlateName, 1, false);
            this.vItem = _is.Read(this.vItem, 2, false);
            this.iYear = _is.Read(this.iYear, 3, false);
            // Last field, at tag 4; a field added to this message would take the next free tag in
            // all three methods.
            this.sTradingDay = _is.Read(this.sTradingDay, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPlateCode, "sPlateCode");
            _ds.Display(this.sPlateName, "sPlateName");
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.sTradingDay, "sTradingDay");
        }
    }
}
