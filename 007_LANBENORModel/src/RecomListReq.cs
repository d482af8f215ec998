/*
 * Request message combining a UserInfo, an int count and a list of RecomItem keys, written under
 * tags 0, 1 and 2 and read back from the same tags. The nested UserInfo is read with the generic
 * Read<UserInfo>(tag, false) overload. Unlike the other reads, that overload is not given the
 * current value.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecomListReq : ProtocolStruct
    {
        public RecomListReq(){
        }
        /// <summary>
        /// Null until assigned; WriteTo and Display receive it as is.
        /// </summary>
        LANBENOR.Model.UserInfo _stUserInfo;
        public LANBENOR.Model.UserInfo stUserInfo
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
        /// <summary>
        /// Sent as given; nothing here bounds it against the length of vKeys or checks it for zero
        /// or negative values.
        /// </summary>
        int _iCount;
        public int iCount
        {
            get
            {
                return _iCount;
            }
            set
            {
                _iCount = value;
            }
        }
        System.Collections.Generic.List<RecomItem> _vKeys;
        public System.Collections.Generic.List<RecomItem> vKeys
        {
            get
            {
                return _vKeys;
            }
            set
            {
                _vKeys = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(this.iCount, 1);
            _os.Write<RecomItem>(this.vKeys, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<LANBENOR.Model.UserInfo>(0, false);
            iCount = _is.Read(iCount, 1, false);
            vKeys = _is.Read<RecomItem>(vKeys, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LANBENOR.Model.UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(iCount, "iCount");
            _ds.Display<RecomItem>(vKeys, "vKeys");
        }
    }
}
