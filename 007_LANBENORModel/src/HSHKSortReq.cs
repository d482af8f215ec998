/*
 * Request that describes a sort and a page at tags 0 to 5, in this order: a set number, a sort
 * field and a direction held as plain ints, a zero-based start, a count and a list of wanted field
 * ids.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKSortReq : ProtocolStruct
	{
		private int _iSortSet = 0;
		public int iSortSet
		{
			get { return _iSortSet;}
			set { _iSortSet = value;}
		}
		///<排序字段ESortField>
		private int _eSortField = 0;
		/// <summary>
		/// Kept as an int rather than the ESortField enum type, so any int is accepted and the
		/// caller casts the enum value.
		/// </summary>
		public int eSortField
		{
			get { return _eSortField; }
			set { _eSortField = value; }
		}
		///<升/降序方向ESortDir>
		private int _eSortDir = 0;
		public int eSortDir
		{
			get { return _eSortDir; }
			set { _eSortDir = value; }
		}
		///<起始位置，从0开始>
		private int _iStartIdx = 0;
		public int iStartIdx
		{
			get { return _iStartIdx; }
			set { _iStartIdx = value; }
		}
		///<需求数量>
		private int _iWantNum = 0;
		/// <summary>
		/// Defaults to 0, like iStartIdx, so a request sent without setting it encodes a count of
		/// 0. For the third page of ten, iStartIdx is 20 and iWantNum is 10.
		/// </summary>
		public int iWantNum
		{
			get { return _iWantNum; }
			set { _iWantNum = value; }
		}
		///<需求字段>
		private List<int> _vReqField = null;
		/// <summary>
		/// Starts null and is written at tag 5 as it stands.
		/// </summary>
		public List<int> vReqField
		{
			get { return _vReqField; }
			set { _vReqField = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(iSortSet, 0);
			os.Write(eSortField, 1);
			os.Write(eSortDir, 2);
			os.Write(iStartIdx, 3);
			os.Write(iWantNum, 4);
			os.Write(vReqField, 5);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSortSet = _is.Read(iSortSet, 0, false);
			eSortField = _is.Read(eSortField, 1, false);
			eSortDir = _is.Read(eSortDir, 2, false);
			iStartIdx = _is.Read(iStartIdx, 3, false);
			iWantNum = _is.Read(iWantNum, 4, false);
			vReqField = _is.Read(vReqField, 5, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iSortSet, "iSortSet");
			_ds.Display(eSortField, "eSortField");
			_ds.Display(eSortDir, "eSortDir");
			_ds.Display(iStartIdx, "iStartIdx");
			_ds.Display(iWantNum, "iWantNum");
			_ds.Display(vReqField, "vReqField");
		}
	}
}
