/*
 * Request holding a single string, sWord, which is serialized as tag 0 and printed by Display.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlaceRecgonitionReq : ProtocolStruct//地址识别-IP获取城市请求
	{
		//协议字段
		///<summary>
		///IP地址信息
		///</summary>
		private String _sWord = string.Empty;

		public PlaceRecgonitionReq()
		{
		}
		public String sWord
		{
			get
			{
				return this._sWord;
			}
			set
			{
				this._sWord = value;
			}
		}

		/// <summary>
		/// Writes only tag 0, which ReadFrom reads back; the reply type PlaceRecgonitionRsp also
		/// puts its sWord at tag 0.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sWord, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sWord = _is.Read(this.sWord, 0, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sWord, l.ej(1628111255));
		}
	}
}
