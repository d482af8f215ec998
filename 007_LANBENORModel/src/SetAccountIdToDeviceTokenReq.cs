/*
 * Binds an account id to a map of int keys to token strings, plus a tag string and a bool flag,
 * under tags 0 to 3. The account id is held as a long but encoded through the UInt32 calls, the
 * map through the generic int, string overloads, and the flag through the object overload of Read.
 * The flag starts true, so an unset request sends true.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SetAccountIdToDeviceTokenReq : ProtocolStruct
    {
        private long _iAccountId;

        private Dictionary<int, string> _mpDeviceToken;

        private string _sTag = string.Empty;

        /// <summary>
        /// Defaults to true, unlike the other fields, which start empty, zero or null.
        /// </summary>
        private bool _bHWTokenStatus = true;

        public SetAccountIdToDeviceTokenReq()
        {
        }

        public long iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        public Dictionary<int, string> mpDeviceToken
        {
            get
            {
                return _mpDeviceToken;
            }
            set
            {
                _mpDeviceToken = value;
            }
        }

        public string sTag
        {
            get
            {
                return _sTag;
            }
            set
            {
                _sTag = value;
            }
        }

        public bool bHWTokenStatus
        {
            get
            {
                return _bHWTokenStatus;
            }
            set
            {
                _bHWTokenStatus = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Paired with ReadUInt32 in ReadFrom at tag 0.
            _os.WriteUInt32(iAccountId, 0);
            _os.Write<int, string>(mpDeviceToken, 1);
            _os.Write(sTag, 2);
            _os.Write(bHWTokenStatus, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
            mpDeviceToken = _is.Read<int, string>(mpDeviceToken, 1, false);
            sTag = _is.Read(sTag, 2, false);
            // Boxing to object selects the object overload; the result is cast back to bool, which
            // throws if the returned object is not a boxed bool.
            bHWTokenStatus = (bool)_is.Read((object)bHWTokenStatus, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display<int, string>(mpDeviceToken, "mpDeviceToken");
            _ds.Display(sTag, "sTag");
            _ds.Display(bHWTokenStatus, "bHWTokenStatus");
        }
    }
}
