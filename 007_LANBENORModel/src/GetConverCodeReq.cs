/*
 * Requests claim codes for a user, sending user info, an integer type and a flag under tags 0, 1
 * and 2. WriteTo and ReadFrom keep the same order and tags, and Display prints the three values by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取领取码
    /// </summary>
    public sealed class GetConverCodeReq : ProtocolStruct
    {
        UserInfo m_stUserInfo;
        int m_iType;
        /// <summary>
        /// False by default, so WriteTo sends false unless the caller sets it.
        /// </summary>
        bool m_bGetNew;

        public GetConverCodeReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public int iType
        {
            get { return m_iType; }
            set { m_iType = value; }
        }

        public bool bGetNew
        {
            get { return m_bGetNew; }
            set { m_bGetNew = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iType, 1);
            _os.Write(bGetNew, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            iType = _is.Read(iType, 1, false);
            // The bool is boxed to object for the call and the result is cast back to bool. The
            // cast throws InvalidCastException if Read returns anything other than a boxed bool.
            bGetNew = (bool)_is.Read((object)bGetNew, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(iType, "iType");
            _ds.Display(bGetNew, "bGetNew");
        }

    }
}
