/*
 * Response carrying a single int, iRet, under tag 0; WriteTo encodes it, ReadFrom decodes it and
 * Display prints it by name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportUserInfoRsp : ProtocolStruct
    {
        public ReportUserInfoRsp() { }
        #region 协议属性
        private int m_iRet;
        public int iRet
        {
            get { return m_iRet; }
            set { m_iRet = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
        }

        /// <summary>
        /// Read is given iRet's current value, zero on a new instance, with tag 0, and its return
        /// value is stored back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRet = _is.Read(this.iRet, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRet, "iRet");
        }

        #endregion
    }
}
