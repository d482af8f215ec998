/*
 * Wraps one L2Order value, which WriteTo and ReadFrom exchange under tag 0 and Display prints by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OrderRsp : ProtocolStruct
    {
        //  合理的，不能超时最大5档
        private L2Order _tL2Order;

        public OrderRsp() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        /// <summary>
        /// Null until assigned or read, since the backing field has no initializer.
        /// </summary>
        public L2Order tL2Order
        {
            get { return _tL2Order; }
            set { _tL2Order = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_tL2Order, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the generic Read<L2Order> form, which returns a value for the tag rather than
            // taking the current field as an argument.
            _tL2Order = _is.Read<L2Order>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_tL2Order, "tL2Order");
        }

        #endregion
    };
}
