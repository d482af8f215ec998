/*
 * Wraps one L2Trans under tag 0. ReadFrom builds it through the generic Read<L2Trans> call instead
 * of passing a current value, and Display prints it as tL2Trans.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///  L2逐笔成交响应
    /// </summary>
    public sealed class TransRsp : ProtocolStruct
    {
        //Responses
        public TransRsp()
        {
        }




        /// <summary>
        /// Null until it is set or decoded.
        /// </summary>
        private L2Trans _tL2Trans;

        public L2Trans tL2Trans
        {
            get { return _tL2Trans; }
            set { _tL2Trans = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(tL2Trans, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            tL2Trans = _is.Read<L2Trans>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(tL2Trans, "tL2Trans");
        }

        #endregion
    }
}
