/*
 * Sends a list of security code strings as one field under tag 0. ReadFrom restores it under that
 * tag, and Display prints it as vtDtCode.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 择机研判
	/// </summary>
	public sealed class ProMarketAnaReq : ProtocolStruct
	{
		public ProMarketAnaReq()
		{
		}
		/// <summary>
		/// vtDtCode
		/// </summary>
		private List<string> _vtDtCode;
		/// <summary>
		/// No list is allocated here, so vtDtCode is null until a caller assigns one.
		/// </summary>
		public List<string> vtDtCode
		{
			get { return _vtDtCode;}
			set { _vtDtCode = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(vtDtCode, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtDtCode = _is.Read(vtDtCode, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vtDtCode, "vtDtCode");
		}
	}
}
