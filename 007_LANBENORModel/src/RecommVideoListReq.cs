/*
 * Request message with a single video key string, an int channel code, a nested UserInfo, an int
 * flag and a list of further video key strings. WriteTo writes them with tags 0 to 4 in
 * declaration order. ReadFrom reads the same tags, using Read<UserInfo>(2, false) for the nested
 * struct, and Display prints each field with its name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommVideoListReq : ProtocolStruct
    {
        public RecommVideoListReq(){
        }
        /// <summary>
        /// Single key under tag 0, kept apart from the vVideoKey list under tag 4; nothing in this
        /// class checks that either is set or that they differ.
        /// </summary>
        string _sVideoKey = string.Empty;
        public string sVideoKey
        {
            get
            {
                return _sVideoKey;
            }
            set
            {
                _sVideoKey = value;
            }
        }
        /// <summary>
        /// Channel code kept as an int, not an enum; RecommVideoListRsp has a field with the same
        /// name and type, there under tag 0 rather than 1.
        /// </summary>
        int _eChannel;
        public int eChannel
        {
            get
            {
                return _eChannel;
            }
            set
            {
                _eChannel = value;
            }
        }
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
        /// Int flag with no values defined in this class; it starts at 0.
        /// </summary>
        int _iFlag;
        public int iFlag
        {
            get
            {
                return _iFlag;
            }
            set
            {
                _iFlag = value;
            }
        }
        /// <summary>
        /// List of strings under tag 4 that starts null, while sVideoKey starts as an empty string.
        /// </summary>
        System.Collections.Generic.List<string> _vVideoKey;
        public System.Collections.Generic.List<string> vVideoKey
        {
            get
            {
                return _vVideoKey;
            }
            set
            {
                _vVideoKey = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sVideoKey, 0);
            _os.Write(this.eChannel, 1);
            _os.Write(stUserInfo, 2);
            _os.Write(this.iFlag, 3);
            _os.Write<string>(this.vVideoKey, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sVideoKey = _is.Read(sVideoKey, 0, false);
            eChannel = _is.Read(eChannel, 1, false);
            stUserInfo = _is.Read<LANBENOR.Model.UserInfo>(2, false);
            iFlag = _is.Read(iFlag, 3, false);
            vVideoKey = _is.Read<string>(vVideoKey, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sVideoKey, "sVideoKey");
            _ds.Display(eChannel, "eChannel");
            _ds.Display<LANBENOR.Model.UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(iFlag, "iFlag");
            _ds.Display<string>(vVideoKey, "vVideoKey");
        }
    }
}
