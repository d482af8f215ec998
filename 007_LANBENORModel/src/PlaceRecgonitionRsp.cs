/*
 * Reply that pairs the queried string sWord at tag 0 with a list of place names at tag 1, keeping
 * the same tag 0 layout for sWord as PlaceRecgonitionReq.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlaceRecgonitionRsp : ProtocolStruct//地址识别-IP获取城市回复
	{
		//协议字段
		///<summary>
		///IP地址信息
		///</summary>
		private String _sWord = string.Empty;
		///<summary>
		///IP地址信息对应的城市,所在的省份列表
		///</summary>
		private System.Collections.Generic.List<String> _vcPlaceName;

		public PlaceRecgonitionRsp()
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

		public System.Collections.Generic.List<String> vcPlaceName
		{
			get
			{
				// The list has no initializer, so it is null until it is assigned or set by
				// ReadFrom; callers should check it before iterating.
				return this._vcPlaceName;
			}
			set
			{
				this._vcPlaceName = value;
			}
		}

		/// <summary>
		/// The list is written with the generic Write&lt;String&gt; overload, which ReadFrom
		/// matches with Read&lt;String&gt; at the same tag.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sWord, 0);
			es2.Write<String>(this.vcPlaceName, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sWord = _is.Read(this.sWord, 0, false);
			this.vcPlaceName = _is.Read<String>(this.vcPlaceName, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sWord, l.ej(1628111255));
			pd.Display<String>(this.vcPlaceName, l.ej(1628111243));
		}
	}
}
