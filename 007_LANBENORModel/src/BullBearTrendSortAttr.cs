/*
 * Describes one sort order for a bull/bear trend request as a field number and a direction.
 * WriteTo and ReadFrom exchange them under indexes 0 and 1, and Display prints them.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊股趋势请求包排序字段
	///</summary>

	public sealed class BullBearTrendSortAttr : ProtocolStruct
	{
		public BullBearTrendSortAttr()
		{
		}

		private int _iSortField; //排序字段
		/// <summary>
		/// 排序字段
		///</summary>
		public int iSortField
		{
			get { return _iSortField; }
			set { _iSortField = value; }
		}

		/// <summary>
		/// Only the values 1 and -1 are described, but the code accepts any int and passes it
		/// through unchanged.
		/// </summary>
		private int _iSortType; //排序方式，1：降序，-1 升序
		/// <summary>
		/// 排序方式，1：降序，-1 升序
		///</summary>
		public int iSortType
		{
			get { return _iSortType; }
			set { _iSortType = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(iSortField, 0);
			_os.Write(iSortType, 1);

		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSortField = _is.Read(iSortField, 0, false);
			iSortType = _is.Read(iSortType, 1, false);

		}



		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(iSortField, "iSortField");

			_ds.Display(iSortType, "iSortType");
		}
	}

}
