/*
 * Defines a request and a response message, each a ProtocolStruct that keeps its fields in private
 * members behind plain get/set properties. WriteTo wraps the given encode stream and writes each
 * field under a fixed numeric tag. ReadFrom reads the same tags back into the properties. Display
 * prints each field with its name into a StringBuilder at the given level. The request carries
 * stUserInfo, iPlateType and iCycleType, and the response carries the list vHisInfo.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPlateHisQuoteReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        private int _iPlateType = 0;
        private int _iCycleType = 0;
        public GetPlateHisQuoteReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public int iPlateType
        {
            get { return this._iPlateType; }
            set { this._iPlateType = value; }
        }
        public int iCycleType
        {
            get { return this._iCycleType; }
            set { this._iCycleType = value; }
        }
        /// <summary>
        /// Tags here are 0, 1 and 2 in declaration order, and ReadFrom reads exactly those tags, so
        /// a tag changed in one method must be changed in the other.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
            _es.Write(this.iPlateType, 1);
            _es.Write(this.iCycleType, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read by type and tag alone, with no current value passed in, and the
            // result replaces whatever stUserInfo held.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iPlateType = _is.Read(this.iPlateType, 1, false);
            this.iCycleType = _is.Read(this.iCycleType, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iPlateType, "iPlateType");
            _ds.Display(this.iCycleType, "iCycleType");
        }
    }

    public sealed class GetPlateHisQuoteRsp : ProtocolStruct
    {

        /// <summary>
        /// Starts null and stays null until it is set or filled by ReadFrom; WriteTo and Display
        /// are handed the field as it is.
        /// </summary>
        private List<PlateHisCycleInfo> _vHisInfo = null;
        public GetPlateHisQuoteRsp() { }
        public List<PlateHisCycleInfo> vHisInfo
        {
            get { return this._vHisInfo; }
            set { this._vHisInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.vHisInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vHisInfo = _is.Read(this.vHisInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vHisInfo, "vHisInfo");
        }
    }
}
