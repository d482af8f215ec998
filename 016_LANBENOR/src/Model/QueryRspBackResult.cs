/*
 * Carries a list of BackResult items with a user, strategy id, message and status, 7 fields under
 * tags 0 through 6, converted by the same WriteTo, ReadFrom and Display pattern. ReadFrom passes
 * false only for the list at tag 3; bCompress at tag 6 is read with true here, whereas the other
 * three query structs pass false for it.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Sealed ProtocolStruct following the same pattern as the other query structs.
	/// </summary>
	public sealed class QueryRspBackResult : ProtocolStruct 
	{
		public QueryRspBackResult()
		{
		}
		private int _iReqID;
		public int iReqID
		{
			get { return _iReqID; }
			set { _iReqID = value; }
		}

		private string _sUser = string.Empty;
		public string sUser
		{
			get { return _sUser; }
			set { _sUser = value; }
		}

		private string _sStrategyId = string.Empty;
		public string sStrategyId
		{
			get { return _sStrategyId; }
			set { _sStrategyId = value; }
		}

		/// <summary>
		/// Starts null, since it has no initializer.
		/// </summary>
		private List<BackResult> _vcBackresult;
		public List<BackResult> vcBackresult
		{
			get { return _vcBackresult; }
			set { _vcBackresult = value; }
		}

		/// <summary>
		/// Tag 4, a string that starts empty.
		/// </summary>
		private string _sMsg = string.Empty;
		public string sMsg
		{
			get { return _sMsg; }
			set { _sMsg = value; }
		}

		/// <summary>
		/// Tag 5, an int that starts at zero; nothing here limits its values.
		/// </summary>
		private int _iStatus;
		public int iStatus
		{
			get { return _iStatus; }
			set { _iStatus = value; }
		}

		/// <summary>
		/// Starts true and is the last field, tag 6.
		/// </summary>
		private bool _bCompress = true;
		public bool bCompress
		{
			get { return _bCompress; }
			set { _bCompress = value; }
		}

		/// <summary>
		/// Writes tags 0 to 6 through a ProtocolEncodeStream built from es.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReqID, 0);
			_os.Write(this.sUser, 1);
			_os.Write(this.sStrategyId, 2);
			_os.Write(this.vcBackresult, 3);
			_os.Write(this.sMsg, 4);
			_os.Write(this.iStatus, 5);
			_os.Write(this.bCompress, 6);
		}

		/// <summary>
		/// Only the list at tag 3 passes false; tag 6 passes true, unlike bCompress in the other
		/// query structs.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReqID = _is.Read(this.iReqID, 0, true);
			this.sUser = _is.Read(this.sUser, 1, true);
			this.sStrategyId = _is.Read(this.sStrategyId, 2, true);
			this.vcBackresult = _is.Read(this.vcBackresult, 3, false);
			this.sMsg = _is.Read(this.sMsg, 4, true);
			this.iStatus = _is.Read(this.iStatus, 5, true);
			this.bCompress = _is.Read(this.bCompress, 6, true);
		}

		/// <summary>
		/// Labels follow tag order and match the property names.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReqID, "iReqID");
			_ds.Display(this.sUser, "sUser");
			_ds.Display(this.sStrategyId, "sStrategyId");
			_ds.Display(this.vcBackresult, "vcBackresult");
			_ds.Display(this.sMsg, "sMsg");
			_ds.Display(this.iStatus, "iStatus");
			_ds.Display(this.bCompress, "bCompress");
		}
	}
}
