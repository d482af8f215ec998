/*
 * Wraps the same two fields as NFQuoteSortRsp, a list of NFQuoteSortDesc and an int total, with
 * the same tags 0 and 1 and the same write, read and display steps. Because the layout and tags
 * match, data encoded by either class has the same field order and tags.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuoteportfiliRsp : ProtocolStruct
    {
        public NFQuoteportfiliRsp()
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
			vNFQuoteSortDesc = _is.Read(vNFQuoteSortDesc, 0, false);
			// Reading tag 1 after tag 0 mirrors the order that WriteTo uses.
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
