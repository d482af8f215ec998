/*
 * Carries a request for a slice of one security's order data: a security code, a start index, a
 * count, a sort direction and a byte array. WriteTo and ReadFrom exchange these five fields under
 * fixed tags 0 to 4, and Display prints them by property name. Each field must keep the same tag
 * number in both methods, because the tag is what pairs a written value with the field that reads
 * it back.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OrderReq : ProtocolStruct
    {
        //股票代码，不足 6 位左补 0，比如 000001
        private string _sDtSecCode = string.Empty;
        //开始取值下标
        private int _iStartxh = 0;
        //要取的数量  -1 表示取从开始下标到盘口最终
        private int _iWantnum = 0;
        //生序 -1 ，降序1
        private int _iOrderType = -1;
        //暂时进行过滤
        private byte[] _vGuid;

        public OrderReq() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        } 

        /// <summary>
        /// iStartxh and iWantnum both start at 0, and this class does not check their range; the -1
        /// count for iWantnum described at its field is the only special value shown.
        /// </summary>
        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }

        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }

        /// <summary>
        /// The field initializer sets this to -1, so a request that never sets iOrderType asks for
        /// ascending order.
        /// </summary>
        public int iOrderType
        {
            get { return _iOrderType; }
            set { _iOrderType = value; }
        }

        /// <summary>
        /// Unlike the other fields, the backing array has no initializer, so it stays null until it
        /// is set or read from a stream.
        /// </summary>
        public byte[] vGuid
        {
            get { return _vGuid; }
            set { _vGuid = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream built on es, and each Write call gives
            // a value together with its tag.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_sDtSecCode, 0);
            _os.Write(_iStartxh, 1);
            _os.Write(_iWantnum, 2);
            _os.Write(_iOrderType, 3);
            _os.Write(_vGuid, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the field's current value and its tag (0 to 4), and its result
            // replaces the field; these tags must match the ones in WriteTo.
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            _iStartxh = _is.Read(_iStartxh, 1, false);
            _iWantnum = _is.Read(_iWantnum, 2, false);
            _iOrderType = _is.Read(_iOrderType, 3, false);
            _vGuid = _is.Read(_vGuid, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_sDtSecCode, "sDtSecCode");
            _disp.Display(_iStartxh, "iStartxh");
            _disp.Display(_iWantnum, "iWantnum");
            _disp.Display(_iOrderType, "iOrderType");
            _disp.Display(_vGuid, "vGuid");
        }

        #endregion
    };
}
