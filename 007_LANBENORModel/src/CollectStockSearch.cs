/*
 * Holds an id string, an int-to-string map, ordering and paging numbers, a list of
 * ConditionExtention items, an end date and a market as one protocol record. WriteTo and ReadFrom
 * handle the eight fields in one fixed order under tags 2 and 4 through 10, and Display lists them
 * in the same order. Only the id string has a non-null default; the map and the condition list
 * stay null until set or read.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 收藏股票列表
    /// </summary>
    public sealed class CollectStockSearch : ProtocolStruct
    {
        private System.Collections.Generic.Dictionary<int, string> _mapTab;
        private int _iOrder;
        private int _iPageNum;
        private int _iNumPerPage;
        private int _iEndDate;
        private int _iMarket;
        private string _sDid = string.Empty;
        private System.Collections.Generic.List<ConditionExtention> _vecCond;

        public string sDid
        {
            get { return _sDid; }
            set { _sDid = value; }
        }

        public System.Collections.Generic.Dictionary<int, string> mapTab
        {
            get { return _mapTab; }
            set { _mapTab = value; }
        }

        public int iOrder
        {
            get { return _iOrder; }
            set { _iOrder = value; }
        }

        public int iPageNum
        {
            get { return _iPageNum; }
            set { _iPageNum = value; }
        }

        public int iNumPerPage
        {
            get { return _iNumPerPage; }
            set { _iNumPerPage = value; }
        }

        public System.Collections.Generic.List<ConditionExtention> vecCond
        {
            get { return _vecCond; }
            set { _vecCond = value; }
        }

        public int iEndDate
        {
            get { return _iEndDate; }
            set { _iEndDate = value; }
        }

        public int iMarket
        {
            get { return _iMarket; }
            set { _iMarket = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Tags start at 2 and skip 3, so tag numbers here are not positions; a new field needs
            // a number not already used by this record, in both WriteTo and ReadFrom.
            os.Write(_sDid, 2);
            os.Write(_mapTab, 4);
            os.Write(_iOrder, 5);
            os.Write(_iPageNum, 6);
            os.Write(_iNumPerPage, 7);
            os.Write(_vecCond, 8);
            os.Write(_iEndDate, 9);
            os.Write(_iMarket, 10);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read names the same tag WriteTo used for that field, so the two methods must be
            // edited together.
            _sDid = _is.Read(_sDid, 2, false);
            _mapTab = _is.Read(_mapTab, 4, false);
            _iOrder = _is.Read(_iOrder, 5, false);
            _iPageNum = _is.Read(_iPageNum, 6, false);
            _iNumPerPage = _is.Read(_iNumPerPage, 7, false);
            _vecCond = _is.Read(_vecCond, 8, false);
            _iEndDate = _is.Read(_iEndDate, 9, false);
            _iMarket = _is.Read(_iMarket, 10, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Output follows the tag order, which differs from the order the private fields are
            // declared in.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sDid, "sDid");
            _ds.Display(_mapTab, "mapTab");
            _ds.Display(_iOrder, "iOrder");
            _ds.Display(_iPageNum, "iPageNum");
            _ds.Display(_iNumPerPage, "iNumPerPage");
            _ds.Display(_vecCond, "vecCond");
            _ds.Display(_iEndDate, "iEndDate");
            _ds.Display(_iMarket, "iMarket");
        }
    }
}
