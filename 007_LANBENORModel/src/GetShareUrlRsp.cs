/*
 * Response message for a share request: a URL, an access password and three invite counts, mapped
 * to tags 0 through 4 of a protocol stream. WriteTo and ReadFrom walk the five properties in the
 * same tag order, and Display prints each under its property name at the given nesting level.
 * Every field has a value before decoding: both strings start empty rather than null and the
 * counts start at zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetShareUrlRsp : ProtocolStruct
    {

        public GetShareUrlRsp()
        {
        }

        #region Public properties
        /// <summary>
        /// 分享句柄
        /// </summary>
        private string _sUrl = string.Empty;
        public string sUrl
        {
            get
            {
                return _sUrl;
            }
            set
            {
                _sUrl = value;
            }
        }
        /// <summary>
        /// 访问密码
        /// </summary>
        private string _sPass = string.Empty;
        public string sPass
        {
            get
            {
                return _sPass;
            }
            set
            {
                _sPass = value;
            }
        }
        /// <summary>
        /// 需要邀请人数量 0时可访问
        /// </summary>
        private int _iFullUnlockNeedInvite = 0; 
        public int iFullUnlockNeedInvite
        {
            get
            {
                return _iFullUnlockNeedInvite;
            }
            set
            {
                _iFullUnlockNeedInvite = value;
            }
        }
        /// <summary>
        /// 需要最低邀请
        /// </summary>
        private int _iPartUnlockNeedInvite = 0; 
        public int iPartUnlockNeedInvite
        {
            get
            {
                return _iPartUnlockNeedInvite;
            }
            set
            {
                _iPartUnlockNeedInvite = value;
            }
        }
        /// <summary>
        /// 邀请情况
        /// </summary>
        private int _iInviteAlready = 0; 
        public int iInviteAlready
        {
            get
            {
                return _iInviteAlready;
            }
            set
            {
                _iInviteAlready = value;
            }
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Tags follow declaration order, 0 for sUrl up to 4 for iInviteAlready; a new field would
        /// need an unused tag, such as 5, in both this method and ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sUrl, 0);
            _os.Write(sPass, 1);
            _os.Write(iFullUnlockNeedInvite, 2);
            _os.Write(iPartUnlockNeedInvite, 3);
            _os.Write(iInviteAlready, 4);

        }

        /// <summary>
        /// Each call passes the field's current value along with its tag, so the static type of
        /// that value, string or int, decides which Read overload runs.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sUrl = _is.Read(sUrl, 0, false);
            sPass = _is.Read(sPass, 1, false);
            iFullUnlockNeedInvite = _is.Read(iFullUnlockNeedInvite, 2, false);
            iPartUnlockNeedInvite = _is.Read(iPartUnlockNeedInvite, 3, false);
            iInviteAlready = _is.Read(iInviteAlready, 4, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sUrl, "sUrl");
            _ds.Display(this.sPass, "sPass");
            _ds.Display(this.iFullUnlockNeedInvite, "iFullUnlockNeedInvite");
            _ds.Display(this.iPartUnlockNeedInvite, "iPartUnlockNeedInvite");
            _ds.Display(this.iInviteAlready, "iInviteAlready");

        }

        #endregion
    }
}
