/*
 * Requests the configurations in one category, sending only the integer category id under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取配置列表
    /// </summary>
    public sealed class GetConfigListReq : ProtocolStruct
    {
        /// <summary>
        /// Zero by default; WriteTo sends whatever value is held, including 0 if it was never set.
        /// </summary>
        int m_iConfigCategoryId;

        public GetConfigListReq()
        {
        }

        public int iConfigCategoryId
        {
            get { return m_iConfigCategoryId; }
            set { m_iConfigCategoryId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iConfigCategoryId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes true as the last argument, matching GetConfigFileReq and GetConfigHistoryReq.
            iConfigCategoryId = _is.Read(iConfigCategoryId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iConfigCategoryId, "iConfigCategoryId");
        }

    }
}
