/*
 * Response message returning a string-keyed dictionary of SuspendDetailInfo values as its only
 * field, tag 0. WriteTo, ReadFrom and Display each handle just that dictionary.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetSuspendDetailRsp : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Null until decoded or assigned, so an unread response holds no dictionary at all rather
        /// than an empty one.
        /// </summary>
        private Dictionary<string, SuspendDetailInfo> _mDetailInfo = null; 
        public Dictionary<string, SuspendDetailInfo> mDetailInfo
        {
            get
            {
                return _mDetailInfo;
            }
            set
            {
                _mDetailInfo = value;
            }
        }

        #endregion

        #region Constructor and Destructor

        public GetSuspendDetailRsp()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mDetailInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 here matches the single Write in WriteTo.
            mDetailInfo = _is.Read(mDetailInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.mDetailInfo, "mDetailInfo");
        }

        #endregion
    }
}
