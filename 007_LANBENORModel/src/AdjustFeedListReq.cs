/*
 * Carries a UserInfo, a security code string and two int type codes under tags 0 to 3. ReadFrom
 * reads the same tags back, and Display prints them in order. Tags 1 to 3 have the same layout as
 * AdjustFeedListQueueData, while tag 0 holds a UserInfo object instead of an account number.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdjustFeedListReq : ProtocolStruct
    {
        public AdjustFeedListReq()
        {
        }

        /// <summary>
        /// Null on a new instance; WriteTo passes whatever reference is held here to Write under
        /// tag 0.
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return this.userInfo;
            }
            set
            {
                this.userInfo = value;
            }
        }

        public string sDtSecCode
        {
            get
            {
                return this.dtSecCode;
            }
            set
            {
                this.dtSecCode = value;
            }
        }

        public int eSetFeedListType
        {
            get
            {
                return this.setFeedListType;
            }
            set
            {
                this.setFeedListType = value;
            }
        }

        public int eFeedType
        {
            get
            {
                return this.feedType;
            }
            set
            {
                this.feedType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sDtSecCode, 1);
            stream.Write(this.eSetFeedListType, 2);
            stream.Write(this.eFeedType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read by type and tag alone, with no current value passed in, and the
            // returned object replaces the field.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.eSetFeedListType = _is.Read(this.eSetFeedListType, 2, false);
            this.eFeedType = _is.Read(this.eFeedType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
            displayer.Display(this.sDtSecCode, l.ej(1628065587));
            displayer.Display(this.eSetFeedListType, l.ej(1628069240));
            displayer.Display(this.eFeedType, l.ej(1628069217));
        }

        private UserInfo userInfo;

        /// <summary>
        /// Only the string starts non-null; the two type codes start at 0 and are written as plain
        /// ints.
        /// </summary>
        private string dtSecCode = string.Empty;

        private int setFeedListType;

        private int feedType;
    }
}
