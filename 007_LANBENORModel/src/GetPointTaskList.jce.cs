/*
 * Holds a request and a response message, each a ProtocolStruct with plain properties over private
 * fields. The request carries two nested structs, stUserInfo at tag 0 and stAccountTicket at tag
 * 1. The response carries a list of AccuPointTaskItem in vTask and a list of ints in vFinished.
 * WriteTo encodes under those tags, ReadFrom decodes the same tags, and Display prints each field
 * by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPointTaskListReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        /// <summary>
        /// Null until set; WriteTo passes it to the stream as it is.
        /// </summary>
        private AccountTicket _stAccountTicket = null;
        public GetPointTaskListReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return this._stAccountTicket; }
            set { this._stAccountTicket = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
            _es.Write(this.stAccountTicket, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // Both nested structs are read by type and tag only, with no current value passed in,
            // unlike the list reads in the response.
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
        }
    }

    public sealed class GetPointTaskListRsp : ProtocolStruct
    {

        private List<AccuPointTaskItem> _vTask = null;
        /// <summary>
        /// Held separately from vTask; nothing in this class ties its ints to the entries of vTask.
        /// </summary>
        private List<int> _vFinished = null;
        public GetPointTaskListRsp() { }
        public List<AccuPointTaskItem> vTask
        {
            get { return this._vTask; }
            set { this._vTask = value; }
        }
        public List<int> vFinished
        {
            get { return this._vFinished; }
            set { this._vFinished = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.vTask, 0);
            _es.Write(this.vFinished, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each list read names its element type explicitly and gets the current list along
            // with the tag; the result replaces the field.
            this.vTask = _is.Read<AccuPointTaskItem>(this.vTask, 0, false);
            this.vFinished = _is.Read<int>(this.vFinished, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vTask, "vTask");
            _ds.Display(this.vFinished, "vFinished");
        }
    }
}
