/*
 * Request/response pair. The request sends a UserInfo under tag 0 and an int, iType, under tag 1;
 * the response returns a list of ints, vDate, under tag 0. Both classes write, read and display
 * their fields with matching tags and in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UniverseSignalCalendarReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private int _iType;
        public UniverseSignalCalendarReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._stUserInfo, 0);
            os.Write(this._iType, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The UserInfo read passes only the tag and the flag, so whatever UserInfo was already
            // in the field is replaced by the returned object.
            this._stUserInfo = _is.Read<UserInfo>(0, false);
            this._iType = _is.Read(this._iType, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this._stUserInfo, "stUserInfo");
            _ds.Display(this._iType, "iType");
        }
    }
    public sealed class UniverseSignalCalendarRsp : ProtocolStruct
    {
        /// <summary>
        /// A list of ints that is null until set or read, because the constructor creates none.
        /// </summary>
        private List<int> _vDate;
        public UniverseSignalCalendarRsp()
        {
        }

        public List<int> vDate
        {
            get
            {
                return _vDate;
            }
            set
            {
                _vDate = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<int>(this._vDate, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list goes into Read<int>, and the returned list becomes vDate.
            this._vDate = _is.Read<int>(this._vDate, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<int>(this._vDate, "vDate");
        }
    }
}
