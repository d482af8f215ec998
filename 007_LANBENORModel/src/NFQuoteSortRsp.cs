/*
 * Holds a response made of a list of NFQuoteSortDesc entries plus an int total, and moves it to
 * and from the protocol streams by field tag. WriteTo sends the list under tag 0 and the total
 * under tag 1, ReadFrom reads them back under the same tags, and Display prints both by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuoteSortRsp : ProtocolStruct
    {
        public NFQuoteSortRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        List<NFQuoteSortDesc> _vNFQuoteSortDesc = null;
        int _iTotalNum = 0;
		
        public List<NFQuoteSortDesc> vNFQuoteSortDesc
        {
            get { return _vNFQuoteSortDesc; }
            set { _vNFQuoteSortDesc = value; }
        }
        public int iTotalNum
        {
            get { return _iTotalNum; }
            set { _iTotalNum = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vNFQuoteSortDesc, 0);
			_os.Write(iTotalNum, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is handed to Read together with tag 0, and the result replaces the
			// field.
			vNFQuoteSortDesc = _is.Read(vNFQuoteSortDesc, 0, false);
			iTotalNum = _is.Read(iTotalNum, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vNFQuoteSortDesc, "vNFQuoteSortDesc");
			_ds.Display(iTotalNum, "iTotalNum");
		}
    }
}
