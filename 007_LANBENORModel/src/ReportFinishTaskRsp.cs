/*
 * Response carrying one int, iGetPoints, written and read under tag 0 and shown by Display under
 * its name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportFinishTaskRsp : ProtocolStruct
    {
        public ReportFinishTaskRsp() { }
        #region 协议属性
        private int m_iGetPoints;
        public int iGetPoints
        {
            get { return m_iGetPoints; }
            set { m_iGetPoints = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iGetPoints, 0);
        }

        /// <summary>
        /// Read receives the current value, zero on a new instance, together with tag 0, and the
        /// returned int replaces the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iGetPoints = _is.Read(this.iGetPoints, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iGetPoints, "iGetPoints");
        }

        #endregion
    }
}
