/*
 * Pairs a feed id with an add flag and moves them through the protocol streams under tags 0 and 1,
 * with WriteTo and ReadFrom using the same tags and Display printing both by name.
 */
namespace LANBENOR.Model  
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CommentQueueData : ProtocolStruct
    {
        public CommentQueueData()
        {
        }

        public string sFeedId
        {
            get
            {
                return this._sFeedId;
            }
            set
            {
                 this._sFeedId = value;
            }
        }

        public bool isAdd
        {
            get
            {
                return this._isAdd;
            }
            set
            {
                 this._isAdd = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream tmpProtocolEncodeStream_1 = new ProtocolEncodeStream(es);
            tmpProtocolEncodeStream_1.Write(this.sFeedId, 0);
            tmpProtocolEncodeStream_1.Write(this.isAdd, 1);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sFeedId = _is.Read(this.sFeedId, 0, false);
            // The flag is boxed to reach the object overload of Read and unboxed on return, so a
            // result that is not a boxed bool makes the cast throw.
            this.isAdd = (bool)_is.Read((object)this.isAdd, 1, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer tmpPd_1 = new ProtocolDisplayer(_os, _level);
            tmpPd_1.Display(this.sFeedId, "sFeedId");
            tmpPd_1.Display(this.isAdd, "isAdd");


        }

        private string _sFeedId = string.Empty;
        /// <summary>
        /// Starts true, so a fresh instance sends true unless it is set to false.
        /// </summary>
        private bool _isAdd = true;

    }
}
