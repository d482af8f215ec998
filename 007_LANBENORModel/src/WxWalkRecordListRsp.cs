/*
 * Pairs a list of WxWalkRecord entries at tag 0 with an integer total at tag 1. It serializes them
 * in the same way WxTeachListRsp serializes its WxTeachTitle list.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxWalkRecordListRsp : ProtocolStruct
    {
        /// <summary>
        /// Nothing initialises the list, so it starts as null. Display and WriteTo are given
        /// whatever the property holds at the time they run.
        /// </summary>
        private List<WxWalkRecord> _vtWxWalkRecord;
        private int _iTotalCount;

        public WxWalkRecordListRsp()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<WxWalkRecord>(this.vtWxWalkRecord, "vtWxWalkRecord");
            displayer.Display(this.iTotalCount, "iTotalCount");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The count at tag 1 is read separately from the list, so nothing here ties
            // iTotalCount to the number of records in vtWxWalkRecord.
            this.vtWxWalkRecord = _is.Read(this.vtWxWalkRecord, 0, false);
            this.iTotalCount = _is.Read(this.iTotalCount, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<WxWalkRecord>(this.vtWxWalkRecord, 0);
            stream.Write(this.iTotalCount, 1);
        }

        public List<WxWalkRecord> vtWxWalkRecord
        {
            get
            {
                return this._vtWxWalkRecord;
            }
            set
            {
                this._vtWxWalkRecord = value;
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
