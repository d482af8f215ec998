/*
 * Carries the parameters of a hot-block request as five tagged fields and converts them to and
 * from the protocol streams. WriteTo emits each field under tags 0 to 4. ReadFrom reads the same
 * tags back in the same order. Display writes a labelled dump of the same fields into a
 * StringBuilder at a given indent level. The tag numbers are the only link between writing and
 * reading, so a field that is added or moved must get the same tag in both methods.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 热销板块请求
    /// </summary>
    public sealed class HotBlockReq : ProtocolStruct
    {
        /// <summary>
        /// 统计周期：0-5日
        /// </summary>
        private int _eCalcPeriod;
        public int eCalcPeriod
        {
            get { return _eCalcPeriod; }
            set { _eCalcPeriod = value; }
        }
        /// <summary>
        /// 板块统计类型： 0-概念  1-行业
        /// </summary>
        private int _eBlockCalcType;
        public int eBlockCalcType
        {
            get { return _eBlockCalcType; }
            set { _eBlockCalcType = value; }
        }
        /// <summary>
        /// 板块数据类型： 0-重合板块 1 --重合板块 2-海选板块
        /// </summary>
        private int _eBlockType;
        public int eBlockType
        {
            get { return _eBlockType; }
            set { _eBlockType = value; }
        }
        /// <summary>
        /// 是否包含ST，*ST个股
        /// </summary>
        private bool _bSt = true;
        /// <summary>
        /// Both inclusion flags start as true, so a request built without setting them is sent with
        /// ST and new stocks included.
        /// </summary>
        public bool bSt
        {
            get { return _bSt; }
            set { _bSt = value; }
        }
        /// <summary>
        /// 是否包含新股个股
        /// </summary>
        private bool _bNew = true;
        public bool bNew
        {
            get { return _bNew; }
            set { _bNew = value; }
        }
        #region 序列化方法
        /// <summary>
        /// Writes through a new ProtocolEncodeStream built from es, not through es itself. Values
        /// go out in tag order 0 to 4, taken straight from the backing fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_eCalcPeriod, 0);
            _os.Write(_eBlockCalcType, 1);
            _os.Write(_eBlockType, 2);
            _os.Write(_bSt, 3);
            _os.Write(_bNew, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read call gets the field's current value and its tag, and the result is stored
            // through the property. For a freshly built object the values passed in are 0, 0, 0,
            // true and true.
            eCalcPeriod = _is.Read(_eCalcPeriod, 0, false);
            eBlockCalcType = _is.Read(_eBlockCalcType, 1, false);
            eBlockType = _is.Read(_eBlockType, 2, false);
            bSt = _is.Read(_bSt, 3, false);
            bNew = _is.Read(_bNew, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_eCalcPeriod, "eCalcPeriod");
            _ds.Display(_eBlockCalcType, "eBlockCalcType");
            _ds.Display(_eBlockType, "eBlockType");
            _ds.Display(_bSt, "bSt");
            _ds.Display(_bNew, "bNew");
        }
        #endregion
    }
}
