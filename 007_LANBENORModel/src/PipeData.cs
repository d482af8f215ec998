/*
 * Carries a numeric data type, a raw byte payload and a text buffer as one protocol struct,
 * written and read as tags 0, 1 and 2 and printed by Display in that same order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PipeData : ProtocolStruct//统一的数据交互结构
	{
		//协议字段
		//数据ody类型1.请求个股数据 2.请求快讯数据3.请求学习内容4.本地学习内容
		private Int32 _iDataType;
		/// <summary>
		/// The only field without an initializer, so it is null until a caller or ReadFrom sets it.
		/// </summary>
		private byte[] _vtData;
		private String _sBuffer = string.Empty;

		public PipeData()
		{
		}
		public Int32 iDataType
		{
			get
			{
				return this._iDataType;
			}
			set
			{
				this._iDataType = value;
			}
		}

		public byte[] vtData
		{
			get
			{
				return this._vtData;
			}
			set
			{
				this._vtData = value;
			}
		}

		public String sBuffer
		{
			get
			{
				return this._sBuffer;
			}
			set
			{
				this._sBuffer = value;
			}
		}

		/// <summary>
		/// The tag numbers here must match ReadFrom one for one, because each field is identified
		/// on the wire by its tag.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.iDataType, 0);
			es2.Write(this.vtData, 1);
			es2.Write(this.sBuffer, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iDataType = _is.Read(this.iDataType, 0, false);
			this.vtData = _is.Read(this.vtData, 1, false);
			this.sBuffer = _is.Read(this.sBuffer, 2, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<Int32>(this.iDataType, l.ej(1628111285));
			pd.Display<Byte[]>(this.vtData, l.ej(1628071038));
			pd.Display<String>(this.sBuffer, l.ej(1628111269));
		}
	}
}
