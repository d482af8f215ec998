/*
 * Asks for information on one security, named by a code string and a name string. These go under
 * tags 0 and 1 in WriteTo and ReadFrom, and Display prints them in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取牵牛标的信息
    /// </summary>
    public sealed class GetConsultStockInfoReq : ProtocolStruct
    {
        /// <summary>
        /// Both strings start as string.Empty rather than null, so an unset instance still has a
        /// string value to write.
        /// </summary>
        string m_sDtSecCode = string.Empty;
        string m_sChnUtf8SecName = string.Empty;

        public GetConsultStockInfoReq()
        {
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        public string sChnUtf8SecName
        {
            get { return m_sChnUtf8SecName; }
            set { m_sChnUtf8SecName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sChnUtf8SecName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current string in with its tag, and the returned string
            // replaces the field.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sChnUtf8SecName = _is.Read(sChnUtf8SecName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sChnUtf8SecName, "sChnUtf8SecName");
        }

    }
}
