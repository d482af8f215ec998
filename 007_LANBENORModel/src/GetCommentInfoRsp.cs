/*
 * Holds the reply to a comment-list request: the comments, a map of user details keyed by a long
 * id, a status code and a count. WriteTo writes the list, the map, the status and the count under
 * tags 0 to 3, ReadFrom reads them back from the same tags, and Display prints each under its
 * property name. The list and the map have no initializer, so they are null on a new instance
 * until assigned or read.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 评论列表返回
    /// </summary>
    public sealed class GetCommentInfoRsp : ProtocolStruct
    {
        List<FeedCommentInfo> m_vCommentList;
        /// <summary>
        /// The generic pair given to Write, Read and Display must stay long and FeedUserBaseInfo to
        /// match this declaration.
        /// </summary>
        Dictionary<long, FeedUserBaseInfo> m_mFeedUserBaseInfo;
        int m_iStatus;
        /// <summary>
        /// Set independently of vCommentList; nothing here checks it against the list's Count.
        /// </summary>
        int m_iTotal;

        public GetCommentInfoRsp()
        {
        }

        /// <summary>
        /// 评论列表
        /// </summary>
        public List<FeedCommentInfo> vCommentList
        {
            get { return m_vCommentList; }
            set { m_vCommentList = value; }
        }

        /// <summary>
        /// 评论列表人物信息
        /// </summary>
        public Dictionary<long, FeedUserBaseInfo> mFeedUserBaseInfo
        {
            get { return m_mFeedUserBaseInfo; }
            set { m_mFeedUserBaseInfo = value; }
        }

        /// <summary>
        /// 处理状态
        /// </summary>
        public int iStatus
        {
            get { return m_iStatus; }
            set { m_iStatus = value; }
        }

        /// <summary>
        /// 条数
        /// </summary>
        public int iTotal
        {
            get { return m_iTotal; }
            set { m_iTotal = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<FeedCommentInfo>(vCommentList, 0);
            _os.Write<long, FeedUserBaseInfo>(mFeedUserBaseInfo, 1);
            _os.Write(iStatus, 2);
            _os.Write(iTotal, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list reference is passed in with the tag, and whatever Read returns
            // replaces it.
            vCommentList = _is.Read<FeedCommentInfo>(vCommentList, 0, false);
            mFeedUserBaseInfo = _is.Read<long, FeedUserBaseInfo>(mFeedUserBaseInfo, 1, false);
            iStatus = _is.Read(iStatus, 2, false);
            iTotal = _is.Read(iTotal, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<FeedCommentInfo>(vCommentList, "vCommentList");
            _ds.Display<long, FeedUserBaseInfo>(mFeedUserBaseInfo, "mFeedUserBaseInfo");
            _ds.Display(iStatus, "iStatus");
            _ds.Display(iTotal, "iTotal");
        }

    }
}
