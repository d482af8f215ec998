/*
 * Describes one theme with a code, a name, an Int32 type value, a Single rise and a list of tag
 * strings, serialized as tags 0 to 4 in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateData : ProtocolStruct//主题相关数据
	{
		//协议字段
		///<summary>
		///主题代码
		///</summary>
		private String _sDtCode = string.Empty;
		///<summary>
		///主题名
		///</summary>
		private String _sName = string.Empty;
		///<summary>
		///主题属性
		///</summary>
		private Int32 _eBlockType;
		///<summary>
		///主题涨幅
		///</summary>
		private Single _fRise;
		///<summary>
		///主题标签
		///</summary>
		private System.Collections.Generic.List<String> _vTag;

		public PlateData()
		{
		}
		///<summary>
		///主题代码
		///</summary>
		public String sDtCode
		{
			get
			{
				return this._sDtCode;
			}
			set
			{
				this._sDtCode = value;
			}
		}
		///<summary>
		///主题名
		///</summary>
		public String sName
		{
			get
			{
				return this._sName;
			}
			set
			{
				this._sName = value;
			}
		}
		///<summary>
		///主题属性
		///</summary>
		public Int32 eBlockType
		{
			get
			{
				// Stored, written and read as a plain Int32, with no enum conversion or range
				// check here.
				return this._eBlockType;
			}
			set
			{
				this._eBlockType = value;
			}
		}
		///<summary>
		///主题涨幅
		///</summary>
		public Single fRise
		{
			get
			{
				return this._fRise;
			}
			set
			{
				this._fRise = value;
			}
		}
		///<summary>
		///主题标签
		///</summary>
		public System.Collections.Generic.List<String> vTag
		{
			get
			{
				// Has no initializer, so vTag is null until set, unlike the string fields, which
				// start empty.
				return this._vTag;
			}
			set
			{
				this._vTag = value;
			}
		}

		/// <summary>
		/// Tags 0 to 4 follow declaration order and must match ReadFrom. The list uses the generic
		/// Write&lt;String&gt; overload.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sDtCode, 0);
			es2.Write(this.sName, 1);
			es2.Write(this.eBlockType, 2);
			es2.Write((Single)this.fRise, 3);
			es2.Write<String>(this.vTag, 4);
		}
		/// <summary>
		/// Assigns each decoded value back through its property, in the same tag order as WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtCode = _is.Read(this.sDtCode, 0, false);
			this.sName = _is.Read(this.sName, 1, false);
			this.eBlockType = _is.Read(this.eBlockType, 2, false);
			this.fRise = _is.Read((Single)this.fRise, 3, false);
			this.vTag = _is.Read<String>(this.vTag, 4, false);
		}

		/// <summary>
		/// Prints the five fields in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sDtCode, l.ej(1628102293));
			pd.Display<String>(this.sName, l.ej(1628063546));
			pd.Display<Int32>(this.eBlockType, l.ej(1628073295));
			pd.Display<Single>(this.fRise, l.ej(1628073365));
			pd.Display<String>(this.vTag, l.ej(1628102092));
		}
	}
}
