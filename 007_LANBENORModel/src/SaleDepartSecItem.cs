/*
 * Ties one security entry, held as an LHBReasonDetail, to its coordinates and to a count of how
 * often the department appears. WriteTo, ReadFrom and Display walk the three properties at tags 0
 * to 2 in the same order, and SaleDepartItem keeps a list of these entries.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///游资上个股上榜信息(上榜次数和上榜股票，日期)
	/// </summary>
	public sealed class SaleDepartSecItem : ProtocolStruct
	{

		public SaleDepartSecItem()
		{
		}
		
		/// <summary>
		///个股详细: 代码及名称
		/// </summary>
		LHBReasonDetail _stDetail;
		public LHBReasonDetail stDetail
		{
			get
			{
		 		return _stDetail;
			}
			set
			{
				_stDetail=value;
			}
		}
		/// <summary>
		///坐标
		/// </summary>
		SecCoordsInfo _stCoords;
		public SecCoordsInfo stCoords
		{
			get
			{
		 		return _stCoords;
			}
			set
			{
				_stCoords=value;
			}
		}
		/// <summary>
		///该营业部的出现次数
		/// </summary>
		int _iSaleDepartNum;
		public int iSaleDepartNum
		{
			get
			{
		 		return _iSaleDepartNum;
			}
			set
			{
				_iSaleDepartNum=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stDetail,0);
			_es.Write(this.stCoords,1);
			_es.Write(this.iSaleDepartNum,2);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Both nested structs are rebuilt with Read<T> from tags 0 and 1; only the int at tag
			// 2 passes its current value.
			stDetail=_is.Read<LHBReasonDetail>(0,false);
			stCoords=_is.Read<SecCoordsInfo>(1,false);
			iSaleDepartNum=_is.Read(iSaleDepartNum,2,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stDetail,"stDetail");
			_ds.Display(this.stCoords,"stCoords");
			_ds.Display(this.iSaleDepartNum,"iSaleDepartNum");
		}

#endregion
	}

}
