/*
 * Wraps the single ConfigInfo returned for a configuration file request. WriteTo and ReadFrom move
 * it under tag 0, and Display prints it.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetConfigFileRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until it is set or read; WriteTo passes it along as it is.
        /// </summary>
        ConfigInfo m_stConfigInfo;

        public GetConfigFileRsp()
        {
        }

        public ConfigInfo stConfigInfo
        {
            get { return m_stConfigInfo; }
            set { m_stConfigInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stConfigInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stConfigInfo = _is.Read<ConfigInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ConfigInfo>(stConfigInfo, "stConfigInfo");
        }

    }
}
