/*
 * Carries an account id, a security code string and two int type codes under tags 0 to 3. It
 * matches AdjustFeedListReq field for field, except that tag 0 holds the numeric iAccountId
 * instead of a UserInfo. ReadFrom mirrors WriteTo, and Display prints the four fields in tag
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdjustFeedListQueueData : ProtocolStruct
    {
        public AdjustFeedListQueueData()
        {
        }

        /// <summary>
        /// Declared as long but encoded with WriteUInt32 and decoded with ReadUInt32. That pair
        /// must stay matched; the other three fields use the plain Write and Read overloads.
        /// </summary>
        public long iAccountId
        {
            get
            {
                return this.accountId;
            }
            set
            {
                this.accountId = value;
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

        /// <summary>
        /// eSetFeedListType and eFeedType are plain ints; no values are defined or checked here,
        /// and both start at 0.
        /// </summary>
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
            stream.WriteUInt32(this.iAccountId, 0);
            stream.Write(this.sDtSecCode, 1);
            stream.Write(this.eSetFeedListType, 2);
            stream.Write(this.eFeedType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 is read with ReadUInt32, the counterpart of the WriteUInt32 call in WriteTo.
            // Changing only one of the two would leave the tag written and read through different
            // methods.
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.eSetFeedListType = _is.Read(this.eSetFeedListType, 2, false);
            this.eFeedType = _is.Read(this.eFeedType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iAccountId, l.ej(1628065485));
            displayer.Display(this.sDtSecCode, l.ej(1628065587));
            displayer.Display(this.eSetFeedListType, l.ej(1628069240));
            displayer.Display(this.eFeedType, l.ej(1628069217));
        }

        private long accountId;

        private string dtSecCode = string.Empty;

        private int setFeedListType;

        private int feedType;
    }
}
