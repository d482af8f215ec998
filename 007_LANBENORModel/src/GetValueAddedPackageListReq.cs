/*
 * Request message holding a UserInfo and an integer type code. WriteTo writes them under tags 0
 * and 1 in that order, ReadFrom decodes the same tags, and Display prints both fields by name. The
 * tags in WriteTo and ReadFrom must stay identical, or decoded values land in the wrong property.
 */
using System.Runtime.CompilerServices;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetValueAddedPackageListReq : ProtocolStruct
    {
        UserInfo _stUserInfo;
        /// <summary>
        /// Defaults to 0, and a request built without setting it still writes 0 at tag 1.
        /// </summary>
        int _iType = 0;

        public GetValueAddedPackageListReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stUserInfo, 0);
            _es.Write(iType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The UserInfo is decoded through the generic Read with only a tag, so its previous
            // value is not passed in. iType, by contrast, passes its current value.
            stUserInfo = _is.Read<UserInfo>(0, false);
            iType = _is.Read(iType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(iType, "iType");
        }


    } // class GetValueAddedPackageListReq
}
