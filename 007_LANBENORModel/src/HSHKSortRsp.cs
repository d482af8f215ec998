/*
 * Response holding the sorted rows as a list of HSHKSortDesc at tag 0, plus two ints at tags 1 and
 * 2, encoded, decoded and displayed in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKSortRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts null rather than empty, so readers check for null before counting or iterating.
		/// </summary>
		private List<HSHKSortDesc> _vHSHKSortDesc = null;
		public List<HSHKSortDesc> vHSHKSortDesc
		{
			get { return _vHSHKSortDesc; }
			set { _vHSHKSortDesc = value; }
		}
		private int _iTotalNum = 0;
		public int iTotalNum
		{
			get { return _iTotalNum; }
			set { _iTotalNum = value; }
		}
		/// <summary>
		/// Held as an int rather than a date type, so it goes into the encoded form and into
		/// Display exactly as stored.
		/// </summary>
		private int _iTradeDate = 0;
		public int iTradeDate
		{
			get { return _iTradeDate; }
			set { _iTradeDate = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(vHSHKSortDesc, 0);
			os.Write(iTotalNum, 1);
			os.Write(iTradeDate, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vHSHKSortDesc = _is.Read(vHSHKSortDesc, 0, false);
			iTotalNum = _is.Read(iTotalNum, 1, false);
			iTradeDate = _is.Read(iTradeDate, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vHSHKSortDesc, "vHSHKSortDesc");
			_ds.Display(iTotalNum, "iTotalNum");
			_ds.Display(iTradeDate, "iTradeDate");
		}

	}
}
