/*
 * Request message pairing user data with a list of code strings at tags 0 and 1. WriteTo writes
 * the object then the list, ReadFrom reads them back from those tags, and Display prints both by
 * name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetSuspendDetailReq : ProtocolStruct
    {
        #region Public Properties
        private UserInfo _stUserInfo = null; 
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

        /// <summary>
        /// Starts null; this class never builds the list, so the caller supplies it.
        /// </summary>
        private List<string> _vDtCode = null; 
        public List<string> vDtCode
        {
            get
            {
                return _vDtCode;
            }
            set
            {
                _vDtCode = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetSuspendDetailReq()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(vDtCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The object uses the generic Read with just a tag, while the list passes its current
            // value so its List<string> type selects the overload.
            stUserInfo = _is.Read<UserInfo>(0, false);
            vDtCode = _is.Read(vDtCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vDtCode, "vDtCode");

        }

        #endregion
    }
}
