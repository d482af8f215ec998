/*
 * Response message wrapping a single WXUserBaseInfo object at tag 0, written and read through the
 * protocol stream and shown by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetSubscriptUserInfoRsp : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Starts null; the object exists only after ReadFrom or a setter supplies one.
        /// </summary>
        private WXUserBaseInfo _stBaseInfo = null;
        public WXUserBaseInfo stBaseInfo
        {
            get
            {
                return _stBaseInfo;
            }
            set
            {
                _stBaseInfo = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetSubscriptUserInfoRsp()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stBaseInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read<WXUserBaseInfo> takes only the tag and false, so the earlier stBaseInfo value
            // is replaced by whatever the read returns.
            stBaseInfo = _is.Read<WXUserBaseInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<WXUserBaseInfo>(this.stBaseInfo, "stBaseInfo");

        }

        #endregion
    }
}
