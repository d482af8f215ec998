/*
 * Request carrying a single plate code, sSecCode, at tag 0; the reply type PlateHandicapRsp also
 * puts its sSecCode at tag 0.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHandicapReq : ProtocolStruct//板块的盘口数据请求
	{
		//协议字段
		///<summary>
		///板块编码
		///</summary>
		private String _sSecCode = string.Empty;

		public PlateHandicapReq()
		{
		}
		///<summary>
		///板块编码
		///</summary>
		public String sSecCode
		{
			get
			{
				// Starts as the empty string, not null.
				return this._sSecCode;
			}
			set
			{
				this._sSecCode = value;
			}
		}

		/// <summary>
		/// Writes only tag 0, and ReadFrom and Display handle that one field too.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sSecCode, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sSecCode = _is.Read(this.sSecCode, 0, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sSecCode, l.ej(1628061741));
		}
	}
}
