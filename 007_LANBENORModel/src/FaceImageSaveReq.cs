/*
 * Carries a save request for an image file: a nested UserInfo under tag 0, a file name under tag
 * 1, an account ID under tag 2 and raw bytes under tag 3. The account ID is stored as a long but
 * goes through WriteUInt32 and ReadUInt32. The nested UserInfo is read with Read<UserInfo> without
 * passing the current value.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 保存手机头像请求
    /// </summary>
    public sealed class FaceImageSaveReq : ProtocolStruct
    {
        private UserInfo _stUserInfo = null;
        private string _sFileName = string.Empty;
        private long _iAccountId = default(long);
        /// <summary>
        /// The byte array starts as null and is written and read as a whole under tag 3.
        /// </summary>
        private byte[] _vtData = null;

        public FaceImageSaveReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public string sFileName
        {
            get { return _sFileName; }
            set { _sFileName = value; }
        }

        public long iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }

        public byte[] vtData
        {
            get { return _vtData; }
            set { _vtData = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_stUserInfo, 0);
            jceos.Write(_sFileName, 1);
            // Tag 2 uses the unsigned 32-bit writer although the field is a long. ReadFrom uses
            // the matching ReadUInt32, so the two calls must change together.
            jceos.WriteUInt32(_iAccountId, 2);
            jceos.Write(_vtData, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _stUserInfo = _is.Read<UserInfo>(0, false);
            _sFileName = _is.Read(_sFileName, 1, false);
            _iAccountId = _is.ReadUInt32(_iAccountId, 2, false);
            _vtData = _is.Read(_vtData, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_stUserInfo, "stUserInfo");
            wos.Display(_sFileName, "sFileName");
            wos.Display(_iAccountId, "iAccountId");
            wos.Display(_vtData, "vtData");
        }
    }
}
