/*
 * Requests an IP list, carrying only the caller's user info, which is written, read and displayed
 * under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

//这是典型的请求结构体。因为结构里面必须包含一个比较大的结构体。如下述请求包含写入了一个UserInfo类型的结构体
namespace LANBENOR.Model
{
    /// <summary>
    /// 获取IP列表
    /// </summary>
    public sealed class GetDomainListReq : ProtocolStruct
    {
        /// <summary>
        /// Null until it is set; WriteTo passes whatever is held, null included, to Write.
        /// </summary>
        UserInfo m_stUserInfo;

        public GetDomainListReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read by type and tag alone, with no current value passed in.
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
        }

    }
}
