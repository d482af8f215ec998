/*
 * Holds a theme code, a theme name and a rise value. The code and name use tags 0 and 1, while
 * fRise uses tag 200.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateInfo : ProtocolStruct//主题相关数据
	{
		//协议字段
		///<summary>
		///输入参数二: 主题代码
		///</summary>
		private String _sDtSecCode = string.Empty;
		///<summary>
		///输出 主题名
		///</summary>
		private String _sPlateName = string.Empty;
		///<summary>
		///输出 主题涨幅
		///</summary>
		private Single _fRise;

		public PlateInfo()
		{
		}
		///<summary>
		///输入参数二: 主题代码
		///</summary>
		public String sDtSecCode
		{
			get
			{
				return this._sDtSecCode;
			}
			set
			{
				this._sDtSecCode = value;
			}
		}
		///<summary>
		///输出 主题名
		///</summary>
		public String sPlateName
		{
			get
			{
				// sBlockName at the end of the class returns this same value. It has no field of
				// its own and is not written, read or displayed by the protocol methods.
				return this._sPlateName;
			}
			set
			{
				this._sPlateName = value;
			}
		}
		///<summary>
		///输出 主题涨幅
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

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sDtSecCode, 0);
			es2.Write(this.sPlateName, 1);
			// fRise uses tag 200, not 2, because tags need not be contiguous. ReadFrom also reads
			// fRise at 200, and both sides must keep that number in step.
			es2.Write((Single)this.fRise, 200);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
			this.sPlateName = _is.Read(this.sPlateName, 1, false);
			this.fRise = _is.Read((Single)this.fRise, 200, false);
		}

		/// <summary>
		/// Prints the three fields in tag order, ending with fRise.
		/// </summary>
		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sDtSecCode, l.ej(1628065587));
			pd.Display<String>(this.sPlateName, l.ej(1628059003));
			pd.Display<Single>(this.fRise, l.ej(1628073365));
		}

		/// <summary>009 (limit-up deduction) spelling of sPlateName</summary>
		public string sBlockName => sPlateName;
	}
}
