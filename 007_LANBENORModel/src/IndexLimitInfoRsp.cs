/*
 * Response structure holding a return code, a message and a list of IndexLimitInfo records under
 * tags 0, 1 and 2. WriteTo gives the list's element type explicitly, and ReadFrom reads the list
 * back from the same tag.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class IndexLimitInfoRsp : ProtocolStruct
    {
        public IndexLimitInfoRsp()
        {
        }

				private int _iRetCode;
				private string _sRetMsg = string.Empty;
				/// <summary>
				/// Null until it is set or read from a stream. Only sRetMsg starts with a non-null
				/// value.
				/// </summary>
				private List<IndexLimitInfo> _vIndexLimitInfo;

        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }


        public List<IndexLimitInfo> vIndexLimitInfo
        {
            get { return _vIndexLimitInfo; }
            set { _vIndexLimitInfo = value; }
        }

        #region ProtocolStructInterface
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream (es);

						_os.Write(iRetCode, 0);
						_os.Write(sRetMsg, 1);
						_os.Write<IndexLimitInfo>(vIndexLimitInfo, 2);
				}
        
				public override void ReadFrom(ProtocolDecodeStream _is)
        {
						iRetCode = _is.Read(iRetCode, 0, false);
						sRetMsg = _is.Read(sRetMsg, 1, false);
						vIndexLimitInfo = _is.Read(vIndexLimitInfo, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

						_ds.Display(iRetCode, "iRetCode");
						_ds.Display(sRetMsg, "sRetMsg");
						_ds.Display(vIndexLimitInfo, "vIndexLimitInfo");
				}
        #endregion
    }
}
