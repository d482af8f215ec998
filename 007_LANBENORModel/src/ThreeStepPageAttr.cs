/*
 * Holds four paging ints under tags 0 to 3: page number, page size, page count and total. They are
 * encoded, decoded and printed in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThreeStepPageAttr : ProtocolStruct
	{
		/// <summary>
		/// No relation among the four values is computed or checked here. For example, iPageNum is
		/// not derived from iTotal and iPageSize, so whoever fills this object must set each one.
		/// </summary>
		int _iPageNo;

		int _iPageSize;

		int _iPageNum;

		int _iTotal;

		public ThreeStepPageAttr() 
		{
		}

		public int iPageNo
		{
			get
			{
				return _iPageNo;
			}
			set
			{
				_iPageNo = value;
			}
		}
		public int iPageSize
		{
			get
			{
				return _iPageSize;
			}
			set
			{
				_iPageSize = value;
			}
		}
		public int iPageNum
		{
			get
			{
				return _iPageNum;
			}
			set
			{
				_iPageNum = value;
			}
		}
		public int iTotal
		{
			get
			{
				return _iTotal;
			}
			set
			{
				_iTotal = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iPageNo, 0);
			_os.Write(iPageSize, 1);
			_os.Write(iPageNum, 2);
			_os.Write(iTotal, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iPageNo = _is.Read(iPageNo, 0, false);
			iPageSize = _is.Read(iPageSize, 1, false);
			iPageNum = _is.Read(iPageNum, 2, false);
			iTotal = _is.Read(iTotal, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iPageNo, "iPageNo");
			_ds.Display(iPageSize, "iPageSize");
			_ds.Display(iPageNum, "iPageNum");
			_ds.Display(iTotal, "iTotal");
		}
	}
}
