/*
 * Holds one investment-circle tip as four strings (content, identifier, minimum version and
 * maximum version) and moves it to and from the protocol stream. WriteTo encodes the fields under
 * tags 0 to 3. ReadFrom decodes the same tags back into the properties. Display prints each field
 * by name for logging.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 投资圈小贴士
    /// </summary>
    public sealed class SocketInvestCircleTip : ProtocolStruct
    {

        public SocketInvestCircleTip()
        {
        }

        /// <summary>
        /// All four backing strings start empty rather than null, so an untouched tip still has a
        /// value in every field.
        /// </summary>
        private string _sContent = string.Empty;
        
        /// <summary>
        /// 内容
        /// </summary>
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        private string _sId = string.Empty;
        
        /// <summary>
        /// 标识符
        /// </summary>
        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }

        private string _sMinVersion = string.Empty;
        
        /// <summary>
        /// 最小版本
        /// </summary>
        public string sMinVersion
        {
            get { return _sMinVersion; }
            set { _sMinVersion = value; }
        }

        private string _sMaxVersion = string.Empty;
        
        /// <summary>
        /// 最大版本
        /// </summary>
        public string sMaxVersion
        {
            get { return _sMaxVersion; }
            set { _sMaxVersion = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields go out through a new ProtocolEncodeStream built on es, in tag order 0 to 3; a
            // new field needs the next free tag here and the same tag in ReadFrom.
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(sContent, 0);
            _es.Write(sId, 1);
            _es.Write(sMinVersion, 2);
            _es.Write(sMaxVersion, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value and its tag; the tags must match
            // WriteTo, or a round trip lands values in the wrong fields.
            sContent = _is.Read(sContent, 0, false);
            sId = _is.Read(sId, 1, false);
            sMinVersion = _is.Read(sMinVersion, 2, false);
            sMaxVersion = _is.Read(sMaxVersion, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sContent, "sContent");
            _ds.Display(sId, "sId");
            _ds.Display(sMinVersion, "sMinVersion");
            _ds.Display(sMaxVersion, "sMaxVersion");
        }
    }
}
