/*
 * Requests a configuration file by a type and an id, both integers, written under tags 0 and 1 and
 * read back from the same tags.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取配置文件
    /// </summary>
    public sealed class GetConfigFileReq : ProtocolStruct
    {
        int m_iType;
        int m_iId;

        public GetConfigFileReq()
        {
        }

        public int iType
        {
            get { return m_iType; }
            set { m_iType = value; }
        }

        public int iId
        {
            get { return m_iId; }
            set { m_iId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag 0 is the type and tag 1 the id; ReadFrom uses the same pairing.
            _os.Write(iType, 0);
            _os.Write(iId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike most reads in these classes, both reads here pass true as the last argument.
            iType = _is.Read(iType, 0, true);
            iId = _is.Read(iId, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iType, "iType");
            _ds.Display(iId, "iId");
        }

    }
}
