/*
 * Carries a request for a feed's comment list: user info, a feed id, a direction value and a start
 * id. WriteTo wraps the given stream and writes the four fields under tags 0 to 3, and ReadFrom
 * reads them back from the same tags. Display prints them by name in that order. The tag is what
 * pairs each value with its field, so WriteTo and ReadFrom must keep the same numbers.
 */
using System.Text;
using LANBENOR.Core.Protocol;


//这是典型的请求结构体。因为结构里面必须包含一个比较大的结构体。如下述请求包含写入了一个UserInfo类型的结构体
namespace LANBENOR.Model
{
    /// <summary>
    /// 获取评论列表
    /// </summary>
    public sealed class GetCommentInfoReq : ProtocolStruct
    {
        /// <summary>
        /// No initializer, so this is null until it is set or read; WriteTo passes it to Write as
        /// it is.
        /// </summary>
        UserInfo m_stUserInfo;
        string m_sFeedId = string.Empty;
        int m_iDirection;
        string m_sStartId = string.Empty;

        public GetCommentInfoReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public string sFeedId
        {
            get { return m_sFeedId; }
            set { m_sFeedId = value; }
        }

        public int iDirection
        {
            get { return m_iDirection; }
            set { m_iDirection = value; }
        }

        public string sStartId
        {
            get { return m_sStartId; }
            set { m_sStartId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The incoming stream is wrapped in a new ProtocolEncodeStream before any field is
            // written, as every class here does.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sFeedId, 1);
            _os.Write(iDirection, 2);
            _os.Write(sStartId, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read by type and tag alone, while the scalar fields below pass their
            // current value in with the tag.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sFeedId = _is.Read(sFeedId, 1, false);
            iDirection = _is.Read(iDirection, 2, false);
            sStartId = _is.Read(sStartId, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(iDirection, "iDirection");
            _ds.Display(sStartId, "sStartId");
        }

    }
}
