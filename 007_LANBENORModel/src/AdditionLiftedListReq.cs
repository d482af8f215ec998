/*
 * Bundles a start value, a UserInfo, a list of SearchCondition filters and a sort type, serialized
 * under tags 0 to 3 in that order. ReadFrom mirrors WriteTo tag for tag, and Display prints the
 * four fields in the same sequence.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionLiftedListReq : ProtocolStruct
    {
        public AdditionLiftedListReq()
        {
        }

        /// <summary>
        /// Starts at 0 and is written under tag 0; this class does not check or limit its value.
        /// </summary>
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
        /// A plain int rather than an enum type, so any value is accepted and written as is. A new
        /// instance reports 1 here because of the field initializer below.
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

        /// <summary>
        /// Builds a ProtocolEncodeStream from es and writes the four fields in tag order 0, 1, 2,
        /// 3. The list and the UserInfo are passed as held, so they are null unless assigned.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iStart, 0);
            stream.Write(this.stUserInfo, 1);
            stream.Write<SearchCondition>(this.vSearchCondition, 2);
            stream.Write(this.eSortType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the field's current value, or for UserInfo only the tag, and its
            // result is assigned back. Tags 0 to 3 are the same as in WriteTo.
            this.iStart = _is.Read(this.iStart, 0, false);
            this.stUserInfo = _is.Read<UserInfo>(1, false);
            this.vSearchCondition = _is.Read<SearchCondition>(this.vSearchCondition, 2, false);
            this.eSortType = _is.Read(this.eSortType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iStart, l.ej(1628062682));
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
            displayer.Display<SearchCondition>(this.vSearchCondition, l.ej(1628062669));
            displayer.Display(this.eSortType, l.ej(1628065652));
        }

        private int start;

        private UserInfo userInfo;

        private List<SearchCondition> searchConditionList;

        /// <summary>
        /// Initialized to 1, so an instance that never sets eSortType still writes 1 under tag 3.
        /// </summary>
        private int sortType = 1;
    }
}
