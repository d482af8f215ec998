/*
 * Carries the parameters of a strategy-detail request: a list kind in iType, a date, a sort field
 * and direction, and a paging window given by a start index and a count. The six int properties
 * are written and read under tags 0–5 in declaration order, and Display prints them in that order.
 * StrategyDetailRsp's summary names the same command number.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求策略详情<br></br> 
    /// cmd:117
    /// </summary>
    public sealed class StrategyDetailReq : ProtocolStruct
    {

        private int _iType;
        /// <summary>
        /// 0:实时选股 1:每日选股
        /// </summary>
        public int iType
        {
            get {
                return _iType;
            }
            set {
                _iType = value;
            }
        }

        private int _iDate;
        /// <summary>
        /// 日期
        /// </summary>
        public int iDate
        {
            get {
                return _iDate;
            }
            set {
                _iDate = value;
            }
        }

        private int _iSortField;
        /// <summary>
        /// 排序字段
        /// </summary>
        public int iSortField
        {
            get {
                return _iSortField;
            }
            set {
                _iSortField = value;
            }
        }

        /// <summary>
        /// Any int is accepted and sent unchanged; the comment defines meanings only for 0 and 1.
        /// </summary>
        private int _iSortDir;
        /// <summary>
        /// 排序方向 0：降序，1：升序
        /// </summary>
        public int iSortDir
        {
            get {
                return _iSortDir;
            }
            set {
                _iSortDir = value;
            }
        }

        /// <summary>
        /// _iStart and _iWantNum together form a page. For example, iStart 20 with iWantNum 10 asks
        /// for ten rows beginning at index 20. Both start at 0, and nothing here rejects negative
        /// values.
        /// </summary>
        private int _iStart;
        /// <summary>
        /// 开始下标
        /// </summary>
        public int iStart
        {
            get {
                return _iStart;
            }
            set {
                _iStart = value;
            }
        }

        private int _iWantNum;
        /// <summary>
        /// 请求数量 个数
        /// </summary>
        public int iWantNum
        {
            get {
                return _iWantNum;
            }
            set {
                _iWantNum = value;
            }
        }

        /// <summary>
        /// Every field is an int that defaults to 0. A request written without any assignments
        /// therefore sends iType 0 and also iWantNum 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iType, 0);
            _es.Write(iDate, 1);
            _es.Write(iSortField, 2);
            _es.Write(iSortDir, 3);
            _es.Write(iStart, 4);
            _es.Write(iWantNum, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            iDate = _is.Read(iDate, 1, false);
            iSortField = _is.Read(iSortField, 2, false);
            iSortDir = _is.Read(iSortDir, 3, false);
            iStart = _is.Read(iStart, 4, false);
            iWantNum = _is.Read(iWantNum, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iType, l.ej(1628063021));
            _ds.Display(iDate, l.ej(1628073872));
            _ds.Display(iSortField, l.ej(1628072665));
            _ds.Display(iSortDir, l.ej(1628118748));
            _ds.Display(iStart, l.ej(1628062682));
            _ds.Display(iWantNum, l.ej(1628062191));
        }
    }
}
