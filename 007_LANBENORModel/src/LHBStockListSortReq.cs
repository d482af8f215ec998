/*
 * Request that extends the LHBStockListReq layout, with two integer selectors added at tags 2 and
 * 3. The UserInfo stays at tag 0 and the date at tag 1. Because those first two tags match, the
 * leading fields are encoded the same way in both request types.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListSortReq : ProtocolStruct
    {
        public LHBStockListSortReq()
        {
        }

        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set
            {
                _stUserInfo = value;
            }
        }

        private string _sDate = string.Empty;

        public string sDate
        {
            get { return _sDate; }
            set
            {
                _sDate = value;
            }
        }

        /// <summary>
        /// A plain int whose allowed values are neither listed nor checked here. An unset instance
        /// sends zero.
        /// </summary>
        private int _eSortItem;

        public int eSortItem
        {
            get { return _eSortItem; }
            set
            {
                _eSortItem = value;
            }
        }

        /// <summary>
        /// Also a plain int that defaults to zero. It is written at tag 3, after eSortItem.
        /// </summary>
        private int _eSortType;

        public int eSortType
        {
            get { return _eSortType; }
            set
            {
                _eSortType = value;
            }
        }


        /// <summary>
        /// Writes all four fields in tag order. stUserInfo must already be assigned, since it
        /// starts as null.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(stUserInfo, 0);

            _os.Write(sDate, 1);

            _os.Write(eSortItem, 2);

            _os.Write(eSortType, 3);
        }

        /// <summary>
        /// UserInfo is read through Read&lt;UserInfo&gt; by tag only. The other three fields pass
        /// their current values into Read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);

            sDate = _is.Read(sDate, 1, false);

            eSortItem = _is.Read(eSortItem, 2, false);

            eSortType = _is.Read(eSortType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, l.ej(1628065617));

            _ds.Display(sDate, l.ej(1628062214));

            _ds.Display(eSortItem, l.ej(1628105801));

            _ds.Display(eSortType, l.ej(1628065652));
        }

    }
}
