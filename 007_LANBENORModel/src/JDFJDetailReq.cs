/*
 * Request message for the 机见 history trend call. It carries a user block, an account id and a
 * security code, and moves them into and out of the tagged protocol stream. WriteTo, ReadFrom and
 * Display walk the same three fields in the same order under tags 0 to 2, so a field added to one
 * method must get the same tag in the other two.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;

    /// <summary>
    /// 机见历史走势接口-请求
    /// </summary>
    public sealed class JDFJDetailReq : ProtocolStruct
    {
        public JDFJDetailReq()
        {
        }
        
        private UserInfo _stUserInfo;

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

        private long _iAccountId;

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

        private string _sSecCode = string.Empty;

        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream built over the given stream, not to es
            // directly.
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            _p_os.Write(stUserInfo, 0);
            _p_os.WriteUInt32(iAccountId, 1);
            _p_os.Write(sSecCode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each value is found by its tag, so these tag numbers must equal the ones used in
            // WriteTo.
            stUserInfo = _is.Read<UserInfo>(0, false);
            iAccountId = _is.ReadUInt32(iAccountId, 1, false);
            sSecCode = _is.Read(sSecCode, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display(sSecCode, "sSecCode");
        }

    }
}
