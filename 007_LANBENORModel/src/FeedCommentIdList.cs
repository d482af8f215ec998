/*
 * Holds a list of comment ID strings under tag 0 as its only field, moved by WriteTo and ReadFrom
 * and printed by Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 一组评论ID
    /// </summary>
    public sealed class FeedCommentIdList : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned, so callers must check vCommentId before iterating over it or adding
        /// to it.
        /// </summary>
        private List<string> _vCommentId = null;

        public FeedCommentIdList()
        {
        }

        public List<string> vCommentId
        {
            get { return _vCommentId; }
            set { _vCommentId = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_vCommentId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read<string> gets the current list and tag 0, and its result replaces the field.
            _vCommentId = _is.Read<string>(_vCommentId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_vCommentId, "vCommentId");
        }
    }
}
