/*
 * Groups one sales department's listing data: its name, coordinates, a stock count, a list of
 * SaleDepartSecItem entries and a query day. All five properties travel at tags 0 to 4 in
 * declaration order, and Display prints them in the same order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///游资上个股上榜信息(上榜次数和上榜股票，日期)
	/// </summary>
	public sealed class SaleDepartItem : ProtocolStruct
	{

		public SaleDepartItem()
		{
		}
		
		/// <summary>
		///营业部名称
		/// </summary>
		string _sName = string.Empty;
		public string sName
		{
			get
			{
		 		return _sName;
			}
			set
			{
				_sName=value;
			}
		}
		/// <summary>
		///营业部坐标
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
		///入选股票只数
		/// </summary>
		int _iStockNum;
		/// <summary>
		/// iStockNum is a separate field from vStock, and nothing here keeps it equal to
		/// vStock.Count, so the two can differ when they are set independently.
		/// </summary>
		public int iStockNum
		{
			get
			{
		 		return _iStockNum;
			}
			set
			{
				_iStockNum=value;
			}
		}
		/// <summary>
		///入选的股票列表
		/// </summary>
		List<SaleDepartSecItem> _vStock;
		/// <summary>
		/// vStock starts null, so code that reads it before ReadFrom or a setter has run must allow
		/// for that.
		/// </summary>
		public List<SaleDepartSecItem> vStock
		{
			get
			{
		 		return _vStock;
			}
			set
			{
				_vStock=value;
			}
		}
		/// <summary>
		///查询日期
		/// </summary>
		string _sDay = string.Empty;
		public string sDay
		{
			get
			{
		 		return _sDay;
			}
			set
			{
				_sDay=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.sName,0);
			_es.Write(this.stCoords,1);
			_es.Write(this.iStockNum,2);
			_es.Write(this.vStock,3);
			_es.Write(this.sDay,4);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sName=_is.Read(sName,0,false);
			stCoords=_is.Read<SecCoordsInfo>(1,false);
			iStockNum=_is.Read(iStockNum,2,false);
			vStock=_is.Read(vStock,3,false);
			sDay=_is.Read(sDay,4,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sName,"sName");
			_ds.Display(this.stCoords,"stCoords");
			_ds.Display(this.iStockNum,"iStockNum");
			_ds.Display(this.vStock,"vStock");
			_ds.Display(this.sDay,"sDay");
		}

#endregion
	}

}
