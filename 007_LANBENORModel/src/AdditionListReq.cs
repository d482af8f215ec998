/*
 * Gathers seven values for a request: sStartId and sEndId strings, a UserInfo, SearchCondition
 * filters, a sort type, a start offset and a bCountOnly flag. WriteTo encodes them under tags 0 to
 * 4, 6 and 7, and ReadFrom decodes the same tags into the same properties. Display prints all
 * seven in the order they are written.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionListReq : ProtocolStruct
    {
        public AdditionListReq()
        {
        }

        public string sStartId
        {
            get
            {
                return this.startId;
            }
            set
            {
                this.startId = value;
            }
        }

        public string sEndId
        {
            get
            {
                return this.endId;
            }
            set
            {
                this.endId = value;
            }
        }

        /// <summary>
        /// Null on a new instance. WriteTo hands the held reference to Write under tag 2, and
        /// ReadFrom replaces it with a newly read object.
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

        public List<SearchCondition> vSearchCondition
        {
            get
            {
                return this.searchConditionList;
            }
            set
            {
                this.searchConditionList = value;
            }
        }

        /// <summary>
        /// A new instance reports 1 here because the backing field is initialized to 1; any int can
        /// be assigned and is written unchanged under tag 4.
        /// </summary>
        public int eSortType
        {
            get
            {
                return this.sortType;
            }
            set
            {
                this.sortType = value;
            }
        }

        public int iStart
        {
            get
            {
                return this.start;
            }
            set
            {
                this.start = value;
            }
        }

        /// <summary>
        /// False on a new instance and written under tag 7 as a bool; this class does not change
        /// the other fields based on it.
        /// </summary>
        public bool bCountOnly
        {
            get
            {
                return this.countOnly;
            }
            set
            {
                this.countOnly = value;
            }
        }

        /// <summary>
        /// The tags jump from 4 to 6, so tag 5 is neither written here nor read in ReadFrom; both
        /// methods use the same numbering.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sStartId, 0);
            stream.Write(this.sEndId, 1);
            stream.Write(this.stUserInfo, 2);
            stream.Write<SearchCondition>(this.vSearchCondition, 3);
            stream.Write(this.eSortType, 4);
            stream.Write(this.iStart, 6);
            stream.Write(this.bCountOnly, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sStartId = _is.Read(this.sStartId, 0, false);
            this.sEndId = _is.Read(this.sEndId, 1, false);
            this.stUserInfo = _is.Read<UserInfo>(2, false);
            this.vSearchCondition = _is.Read<SearchCondition>(this.vSearchCondition, 3, false);
            this.eSortType = _is.Read(this.eSortType, 4, false);
            this.iStart = _is.Read(this.iStart, 6, false);
            // The bool goes through the object overload of Read. The current value is boxed, and
            // the returned object is cast back to bool, which throws if that object is null or is
            // not a boxed bool.
            this.bCountOnly = (bool)_is.Read((object)this.bCountOnly, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // Fields are printed in the same order they are encoded, with bCountOnly last.
            displayer.Display(this.sStartId, l.ej(1628062303));
            displayer.Display(this.sEndId, l.ej(1628062288));
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
            displayer.Display<SearchCondition>(this.vSearchCondition, l.ej(1628062669));
            displayer.Display(this.eSortType, l.ej(1628065652));
            displayer.Display(this.iStart, l.ej(1628062682));
            displayer.Display(this.bCountOnly, l.ej(1628062275));
        }

        /// <summary>
        /// Both id strings start as string.Empty, so an unset request encodes empty strings under
        /// tags 0 and 1.
        /// </summary>
        private string startId = string.Empty;

        private string endId = string.Empty;

        private UserInfo userInfo;

        private List<SearchCondition> searchConditionList;

        private int sortType = 1;

        private int start;

        private bool countOnly;
    }
}
