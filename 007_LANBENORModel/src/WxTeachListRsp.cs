/*
 * Holds a list of WxTeachTitle items at tag 0 and an integer total at tag 1, and reads, writes and
 * displays them in that order. Display and WriteTo name the element type explicitly through their
 * generic overloads.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxTeachListRsp : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so the list is null until ReadFrom or a caller assigns it. The
        /// string fields elsewhere in these files start as string.Empty instead.
        /// </summary>
        private List<WxTeachTitle> _vtWxTeachTitle;
        private int _iTotalCount;

        public WxTeachListRsp()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<WxTeachTitle>(this.vtWxTeachTitle, "vtWxTeachTitle");
            displayer.Display(this.iTotalCount, "iTotalCount");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list and the count come from separate tags, so nothing here derives iTotalCount
            // from the number of elements read.
            this.vtWxTeachTitle = _is.Read(this.vtWxTeachTitle, 0, false);
            this.iTotalCount = _is.Read(this.iTotalCount, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<WxTeachTitle>(this.vtWxTeachTitle, 0);
            stream.Write(this.iTotalCount, 1);
        }

        public List<WxTeachTitle> vtWxTeachTitle
        {
            get
            {
                return this._vtWxTeachTitle;
            }
            set
            {
                this._vtWxTeachTitle = value;
            }
        }

        public int iTotalCount
        {
            get
            {
                return this._iTotalCount;
            }
            set
            {
                this._iTotalCount = value;
            }
        }
    }
}
