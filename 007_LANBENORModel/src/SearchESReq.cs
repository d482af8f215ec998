/*
 * Assembles one search request from a list of SearchESQuery bound conditions, a start position, a
 * wanted count, a sort code, a list of SearchESQueryExact conditions, a list of int codes, a
 * UserInfo and a data type code, under tags 0 to 7. WriteTo encodes them in tag order, and
 * ReadFrom restores each from the same tag. Display prints all eight with fixed labels. The nested
 * query elements use the tags defined in their own classes.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchESReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned; both query lists and the int list start null, so a caller fills
        /// them before WriteTo.
        /// </summary>
        private System.Collections.Generic.List<SearchESQuery> queries;
        /// <summary>
        /// Start position and count are stored as given and not bounded here; for example 20 and 10
        /// are encoded at tags 1 and 2 unchanged.
        /// </summary>
        private int startPos;
        private int wantNum;
        private int sortType;
        private System.Collections.Generic.List<SearchESQueryExact> exactQueries;
        /// <summary>
        /// A list of plain ints encoded at tag 5, separate from the field codes held inside the
        /// query elements.
        /// </summary>
        private System.Collections.Generic.List<int> relaFields;
        /// <summary>
        /// Null until assigned; read back by naming its type, unlike the other seven fields.
        /// </summary>
        private UserInfo userInfo;
        private int dataType;
        public SearchESReq()
        {
        }
        public System.Collections.Generic.List<SearchESQuery> vtSearchESQuery
        {
            get
            {
                return this.queries;
            }
            set
            {
                this.queries = value;
            }
        }
        public int iStartPos
        {
            get
            {
                return this.startPos;
            }
            set
            {
                this.startPos = value;
            }
        }
        public int iWantNum
        {
            get
            {
                return this.wantNum;
            }
            set
            {
                this.wantNum = value;
            }
        }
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
        public System.Collections.Generic.List<SearchESQueryExact> vtSearchESQueryExact
        {
            get
            {
                return this.exactQueries;
            }
            set
            {
                this.exactQueries = value;
            }
        }
        public System.Collections.Generic.List<int> vtRelaField
        {
            get
            {
                return this.relaFields;
            }
            set
            {
                this.relaFields = value;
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
        public int eDataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }
        /// <summary>
        /// The two query lists sit at tags 0 and 4, apart from each other, with the paging and sort
        /// ints between them; the tag numbers define the layout.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(vtSearchESQuery, 0);
            mem_ProtocolEncodeStream.Write(iStartPos, 1);
            mem_ProtocolEncodeStream.Write(iWantNum, 2);
            mem_ProtocolEncodeStream.Write(eSortType, 3);
            mem_ProtocolEncodeStream.Write(vtSearchESQueryExact, 4);
            mem_ProtocolEncodeStream.Write(vtRelaField, 5);
            mem_ProtocolEncodeStream.Write(stUserInfo, 6);
            mem_ProtocolEncodeStream.Write(eDataType, 7);
        }
        /// <summary>
        /// List reads pass the current list so the overload for that element type is chosen; only
        /// the UserInfo read names its type explicitly.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtSearchESQuery = _is.Read(this.vtSearchESQuery, 0, false);
            this.iStartPos = _is.Read(this.iStartPos, 1, false);
            this.iWantNum = _is.Read(this.iWantNum, 2, false);
            this.eSortType = _is.Read(this.eSortType, 3, false);
            this.vtSearchESQueryExact = _is.Read(this.vtSearchESQueryExact, 4, false);
            this.vtRelaField = _is.Read(this.vtRelaField, 5, false);
            this.stUserInfo = _is.Read<UserInfo>(6, false);
            this.eDataType = _is.Read(this.eDataType, 7, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // The label for the bound query list is the same literal SearchESRsp uses for its
            // result list, and the UserInfo label matches SavePortfolioReqExt's.
            displayer.Display(this.vtSearchESQuery, "" + "\x5863\x6b3d\x59d2\x873e");
            displayer.Display(this.iStartPos, "" + "\x59d5\x706c\x697c\x59d2");
            displayer.Display(this.iWantNum, "" + "\x59d5\x706c\x5b5b\x59d2");
            displayer.Display(this.eSortType, "" + "\x5863\x706f\x6434\x5133");
            displayer.Display(this.vtSearchESQueryExact, "" + "\x5863\x6b3d\x699b\x59d3\x709a\x73e0\x529b");
            displayer.Display(this.vtRelaField, "" + "\x599c\x59d8\x599a\x5405\x683e\x559c");
            displayer.Display(this.stUserInfo, "" + "\x59d3\x542a\x73e0\x529b");
            displayer.Display(this.eDataType, "" + "\x5881\x5868\x73e0\x529b");
        }
    }
}
