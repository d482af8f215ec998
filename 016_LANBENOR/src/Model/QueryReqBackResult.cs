/*
 * Carries a list of BackResult items with a user, a strategy id and a time, 8 fields under tags 0
 * through 7, converted by the same WriteTo, ReadFrom and Display pattern as the other structs.
 * ReadFrom passes false as the third argument for the list at tag 4 and for bCompress at tag 6,
 * and true for the rest.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class QueryReqBackResult : ProtocolStruct 
	{
		public QueryReqBackResult()
		{
		}
		private int _iReqID;
		public int iReqID
		{
			get { return _iReqID; }
			set { _iReqID = value; }
		}

		private int _eMethod;
		public int eMethod
		{
			get { return _eMethod; }
			set { _eMethod = value; }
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
		/// Starts null, since it has no initializer; WriteTo passes it to Write unchanged.
		/// </summary>
		private List<BackResult> _vcBackresult;
		public List<BackResult> vcBackresult
		{
			get { return _vcBackresult; }
			set { _vcBackresult = value; }
		}

		/// <summary>
		/// bRelpace and bCompress both start true.
		/// </summary>
		private bool _bRelpace = true;
		public bool bRelpace
		{
			get { return _bRelpace; }
			set { _bRelpace = value; }
		}

		private bool _bCompress = true;
		public bool bCompress
		{
			get { return _bCompress; }
			set { _bCompress = value; }
		}

		/// <summary>
		/// Tag 7 is the last field, a long.
		/// </summary>
		private long _lTime;
		public long lTime
		{
			get { return _lTime; }
			set { _lTime = value; }
		}

		/// <summary>
		/// Writes tags 0 to 7 through a ProtocolEncodeStream built from es; the list goes at tag 4,
		/// between the strings and the booleans.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReqID, 0);
			_os.Write(this.eMethod, 1);
			_os.Write(this.sUser, 2);
			_os.Write(this.sStrategyId, 3);
			_os.Write(this.vcBackresult, 4);
			_os.Write(this.bRelpace, 5);
			_os.Write(this.bCompress, 6);
			_os.Write(this.lTime, 7);
		}

		/// <summary>
		/// Only the two reads at tags 4 and 6 pass false; bRelpace at tag 5 passes true.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReqID = _is.Read(this.iReqID, 0, true);
			this.eMethod = _is.Read(this.eMethod, 1, true);
			this.sUser = _is.Read(this.sUser, 2, true);
			this.sStrategyId = _is.Read(this.sStrategyId, 3, true);
			this.vcBackresult = _is.Read(this.vcBackresult, 4, false);
			this.bRelpace = _is.Read(this.bRelpace, 5, true);
			this.bCompress = _is.Read(this.bCompress, 6, false);
			this.lTime = _is.Read(this.lTime, 7, true);
		}

		/// <summary>
		/// Labels match the property names and follow tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReqID, "iReqID");
			_ds.Display(this.eMethod, "eMethod");
			_ds.Display(this.sUser, "sUser");
			_ds.Display(this.sStrategyId, "sStrategyId");
			_ds.Display(this.vcBackresult, "vcBackresult");
			_ds.Display(this.bRelpace, "bRelpace");
			_ds.Display(this.bCompress, "bCompress");
			_ds.Display(this.lTime, "lTime");
		}
	}
}
