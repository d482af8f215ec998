/*
 * Asks for the history versions of one configuration, identified by an integer id sent under tag 0
 * as the only field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取配置历史版本
    /// </summary>
    public sealed class GetConfigHistoryReq : ProtocolStruct
    {
        int m_iConfigId;

        public GetConfigHistoryReq()
        {
        }

        public int iConfigId
        {
            get { return m_iConfigId; }
            set { m_iConfigId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iConfigId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes true as the last argument, as GetConfigFileReq and GetConfigListReq do, while
            // most classes here pass false.
            iConfigId = _is.Read(iConfigId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iConfigId, "iConfigId");
        }

    }
}
