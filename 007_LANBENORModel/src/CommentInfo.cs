/*
 * Holds a comment text with create and update times and moves them through the protocol streams
 * under tags 0, 1 and 2. ReadFrom uses the same tags as WriteTo, and Display lists the fields by
 * name in that order.
 */
namespace LANBENOR.Model  
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CommentInfo : ProtocolStruct
    {
        public CommentInfo()
        {
        }

        public string sComment
        {
            get
            {
                return this._sComment;
            }
            set
            {
                 this._sComment = value;
            }
        }

        public int iCreateTime
        {
            get
            {
                return this._iCreateTime;
            }
            set
            {
                 this._iCreateTime = value;
            }
        }

        public int iUpdateTime
        {
            get
            {
                return this._iUpdateTime;
            }
            set
            {
                 this._iUpdateTime = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream tmpProtocolEncodeStream_1 = new ProtocolEncodeStream(es);
            tmpProtocolEncodeStream_1.Write(this.sComment, 0);
            tmpProtocolEncodeStream_1.Write(this.iCreateTime, 1);
            tmpProtocolEncodeStream_1.Write(this.iUpdateTime, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value, whose type picks the overload for that
            // tag, and the same false flag is passed for every field.
            this.sComment = _is.Read(this.sComment, 0, false);
            this.iCreateTime = _is.Read(this.iCreateTime, 1, false);
            this.iUpdateTime = _is.Read(this.iUpdateTime, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer tmpPd_1 = new ProtocolDisplayer(_os, _level);
            tmpPd_1.Display(this.sComment, "sComment");
            tmpPd_1.Display(this.iCreateTime, "iCreateTime");
            tmpPd_1.Display(this.iUpdateTime, "iUpdateTime");


        }

        private string _sComment = string.Empty;
        /// <summary>
        /// Both times start at -1 rather than 0, so an instance whose times were never set writes
        /// -1 for both.
        /// </summary>
        private int _iCreateTime = -1;
        private int _iUpdateTime = -1;

    }
}
