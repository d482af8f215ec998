/*
 * Carries one auction snapshot result as a protocol struct: a name, an integer type code, an
 * integer result and a tip text. WriteTo and ReadFrom use tags 0 to 3 in field order, and Display
 * prints each field under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	// 集合竞价快照
	
	public sealed class CallRsp : ProtocolStruct
	{
		private string _sName = string.Empty;
		/// <summary>
		/// Held as a plain int, so values outside the codes listed on the property are neither
		/// rejected nor mapped when they are set or decoded.
		/// </summary>
		private int _eType = 0;
		private int _iResult = 0;
		private string _sTipsContent = string.Empty;
		public CallRsp()
		{
		}

		public string sName { get { return _sName; } set { _sName = value; } }// 名称：集合竞价（半个小时内）
		public int eType { get { return _eType; } set { _eType = value; } }// 类型0：高开放量，1：高开缩量，2：低开放量，3：低开缩量
		public int iResult { get { return _iResult; } set { _iResult = value; } }// 涨幅,1-100
		public string sTipsContent { get { return _sTipsContent; } set { _sTipsContent = value; } }// 提示内容：集合竞价高开，放量
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
			_ds.Write(this.sName, 0);
			_ds.Write(this.eType, 1);
			_ds.Write(this.iResult, 2);
			_ds.Write(this.sTipsContent, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.eType = _is.Read(this.eType, 1, false);
			this.iResult = _is.Read(this.iResult, 2, false);
			this.sTipsContent = _is.Read(this.sTipsContent, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sName, "sName");
			_ds.Display(this.eType, "eType");
			_ds.Display(this.iResult, "iResult");
			_ds.Display(this.sTipsContent, "sTipsContent");
		}
	}
}
