/*
 * Response carrying only an int return code under tag 0, which the three overrides encode, decode
 * and display. Nothing here interprets the value.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户所属账户信息
    */

    public sealed class CheckUserNumberRsp : ProtocolStruct
    {
        //返回码
        private int _iReturnCode;

        /// <summary>
        /// Holds 0 until ReadFrom or a caller sets it.
        /// </summary>
        public int iReturnCode
        {
            get { return _iReturnCode; }
            set { _iReturnCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iReturnCode, 0);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iReturnCode = _is.Read(iReturnCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iReturnCode, "iReturnCode");
        }
    }

}
