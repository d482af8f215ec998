/*
 * Request holding a plate code string at tag 0 and an Int32 query type at tag 1.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateElementReq : ProtocolStruct//板块元素数据请求
	{
		//协议字段
		///<summary>
		///板块代码
		///</summary>
		private String _sDtPlateCode = string.Empty;
		///<summary>
		///查询类型: 1[股票],2[行业],3[概念]
		///</summary>
		private Int32 _iType;

		public PlateElementReq()
		{
		}
		///<summary>
		///板块代码
		///</summary>
		public String sDtPlateCode
		{
			get
			{
				// Starts as the empty string, not null.
				return this._sDtPlateCode;
			}
			set
			{
				this._sDtPlateCode = value;
			}
		}
		///<summary>
		///查询类型: 1[股票],2[行业],3[概念]
		///</summary>
		public Int32 iType
		{
			get
			{
				// The value is not checked against the three listed types, so 0 (its default) or
				// any other number is written as is.
				return this._iType;
			}
			set
			{
				this._iType = value;
			}
		}

		/// <summary>
		/// Writes sDtPlateCode and then iType as tags 0 and 1; ReadFrom and Display mirror this
		/// order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sDtPlateCode, 0);
			es2.Write(this.iType, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtPlateCode = _is.Read(this.sDtPlateCode, 0, false);
			this.iType = _is.Read(this.iType, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sDtPlateCode, l.ej(1628111071));
			pd.Display<Int32>(this.iType, l.ej(1628063021));
		}
	}
}
