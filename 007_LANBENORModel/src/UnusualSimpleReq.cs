/*
 * Sends one account number as a request. WriteTo puts iAccountID under tag 0, ReadFrom reads tag 0
 * back into it, and Display prints it by name; the field starts at 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动简单信息请求
    /// </summary>
    public sealed class UnusualSimpleReq : ProtocolStruct
    {
        /// <summary>
        ///  账号
        /// </summary>
        private int _iAccountID = 0;
        
        ///<summary>
        ///账号
        ///</summary>
        public int iAccountID
        {
            get
            {
                return _iAccountID;
            }
            set
            {
                this._iAccountID = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(iAccountID, 0);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read receives the current value, tag 0 as used by WriteTo, and false; its result
            // replaces iAccountID.
            iAccountID = _is.Read(iAccountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iAccountID, "iAccountID");
        }
    }
}
