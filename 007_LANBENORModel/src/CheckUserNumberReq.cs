/*
 * Request carrying a single user account string under tag 0. Each of the three overrides handles
 * just that field, and the string starts empty rather than null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户所属类型的信息请求
    */

    public sealed class CheckUserNumberReq : ProtocolStruct
    {
        //用户账户
        private string _sUserNumber = string.Empty;

        public string sUserNumber
        {
            get { return _sUserNumber; }
            set { _sUserNumber = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sUserNumber, 0);
        }


        /// <summary>
        /// Passing the current string selects the string overload of Read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sUserNumber = _is.Read(sUserNumber, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sUserNumber, "sUserNumber");
        }
    }

}
