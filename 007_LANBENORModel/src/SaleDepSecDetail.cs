/*
 * Records one sales department's trading in a security: department name, nested coordinates, buy
 * and sell amounts, a day string and an income figure. WriteTo writes the six properties at tags 0
 * to 5, ReadFrom reads the same tags in order and rebuilds the coordinates with
 * Read<SecCoordsInfo>, and Display prints each one by name.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///游资上的满足条件股票的详细
	/// </summary>
	public sealed class SaleDepSecDetail : ProtocolStruct
	{

		public SaleDepSecDetail()
		{
		}
		
		/// <summary>
		///营业部名称
		/// </summary>
		string _sSaleDepName = string.Empty;
		public string sSaleDepName
		{
			get
			{
		 		return _sSaleDepName;
			}
			set
			{
				_sSaleDepName=value;
			}
		}
		/// <summary>
		///坐标
		/// </summary>
		SecCoordsInfo _stCoords;
		/// <summary>
		/// The coordinates start null, unlike the string fields, which start empty.
		/// </summary>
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
		///买入金额
		/// </summary>
		float _fBuyAmount;
		public float fBuyAmount
		{
			get
			{
		 		return _fBuyAmount;
			}
			set
			{
				_fBuyAmount=value;
			}
		}
		/// <summary>
		///卖出金额
		/// </summary>
		float _fSellAmount;
		public float fSellAmount
		{
			get
			{
		 		return _fSellAmount;
			}
			set
			{
				_fSellAmount=value;
			}
		}
		/// <summary>
		///日期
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
		/// <summary>
		///收益
		/// </summary>
		float _fIncome;
		/// <summary>
		/// Income is a separate float field; this type does not compute it from fBuyAmount and
		/// fSellAmount.
		/// </summary>
		public float fIncome
		{
			get
			{
		 		return _fIncome;
			}
			set
			{
				_fIncome=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.sSaleDepName,0);
			_es.Write(this.stCoords,1);
			_es.Write(this.fBuyAmount,2);
			_es.Write(this.fSellAmount,3);
			_es.Write(this.sDay,4);
			_es.Write(this.fIncome,5);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSaleDepName=_is.Read(sSaleDepName,0,false);
			// Nested structs are read through the generic Read<T> with only a tag, while scalars
			// and strings also pass their current value.
			stCoords=_is.Read<SecCoordsInfo>(1,false);
			fBuyAmount=_is.Read(fBuyAmount,2,false);
			fSellAmount=_is.Read(fSellAmount,3,false);
			sDay=_is.Read(sDay,4,false);
			fIncome=_is.Read(fIncome,5,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sSaleDepName,"sSaleDepName");
			_ds.Display(this.stCoords,"stCoords");
			_ds.Display(this.fBuyAmount,"fBuyAmount");
			_ds.Display(this.fSellAmount,"fSellAmount");
			_ds.Display(this.sDay,"sDay");
			_ds.Display(this.fIncome,"fIncome");
		}

#endregion
	}

}
