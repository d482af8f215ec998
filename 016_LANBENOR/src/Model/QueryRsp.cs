/*
 * Carries a query response of 13 fields under tags 0 through 12: a request id, user, security and
 * range, two booleans, a status, raw bytes, a second range and a Bar list. It shares several field
 * names with QueryReq, but not their tags; sUser, for one, is tag 1 here and tag 7 there. ReadFrom
 * passes false as the third argument for bCompress, vcData and vcBar, at tags 6, 9 and 12, and
 * true for the rest.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Sealed ProtocolStruct following the same three-method pattern.
	/// </summary>
	public sealed class QueryRsp : ProtocolStruct 
	{
		public QueryRsp()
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

		private int _eklineType;
		public int eklineType
		{
			get { return _eklineType; }
			set { _eklineType = value; }
		}

		private string _sSecurity = string.Empty;
		public string sSecurity
		{
			get { return _sSecurity; }
			set { _sSecurity = value; }
		}

		private long _lFrom;
		public long lFrom
		{
			get { return _lFrom; }
			set { _lFrom = value; }
		}

		private long _lTo;
		public long lTo
		{
			get { return _lTo; }
			set { _lTo = value; }
		}

		/// <summary>
		/// bCompress and bNeedGet both start true, so a fresh response writes true at tags 6 and 7.
		/// </summary>
		private bool _bCompress = true;
		public bool bCompress
		{
			get { return _bCompress; }
			set { _bCompress = value; }
		}

		private bool _bNeedGet = true;
		public bool bNeedGet
		{
			get { return _bNeedGet; }
			set { _bNeedGet = value; }
		}

		/// <summary>
		/// Tag 8, an int with no range check, zero until set or read.
		/// </summary>
		private int _eStatus;
		public int eStatus
		{
			get { return _eStatus; }
			set { _eStatus = value; }
		}

		/// <summary>
		/// Starts null; unlike in QueryReq, ReadFrom passes false for the byte array here.
		/// </summary>
		private byte[] _vcData;
		public byte[] vcData
		{
			get { return _vcData; }
			set { _vcData = value; }
		}

		/// <summary>
		/// lFrom2 and lTo2 are a second long pair at tags 10 and 11, after the raw data.
		/// </summary>
		private long _lFrom2;
		public long lFrom2
		{
			get { return _lFrom2; }
			set { _lFrom2 = value; }
		}

		private long _lTo2;
		public long lTo2
		{
			get { return _lTo2; }
			set { _lTo2 = value; }
		}

		/// <summary>
		/// Starts null and is the last field, tag 12.
		/// </summary>
		private List<Bar> _vcBar;
		public List<Bar> vcBar
		{
			get { return _vcBar; }
			set { _vcBar = value; }
		}

		/// <summary>
		/// Writes tags 0 to 12 through a ProtocolEncodeStream built from es, in the order ReadFrom
		/// reads them.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReqID, 0);
			_os.Write(this.sUser, 1);
			_os.Write(this.eklineType, 2);
			_os.Write(this.sSecurity, 3);
			_os.Write(this.lFrom, 4);
			_os.Write(this.lTo, 5);
			_os.Write(this.bCompress, 6);
			_os.Write(this.bNeedGet, 7);
			_os.Write(this.eStatus, 8);
			_os.Write(this.vcData, 9);
			_os.Write(this.lFrom2, 10);
			_os.Write(this.lTo2, 11);
			_os.Write(this.vcBar, 12);
		}

		/// <summary>
		/// Reads each tag into its property; tags 6, 9 and 12 pass false, every other tag passes
		/// true.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReqID = _is.Read(this.iReqID, 0, true);
			this.sUser = _is.Read(this.sUser, 1, true);
			this.eklineType = _is.Read(this.eklineType, 2, true);
			this.sSecurity = _is.Read(this.sSecurity, 3, true);
			this.lFrom = _is.Read(this.lFrom, 4, true);
			this.lTo = _is.Read(this.lTo, 5, true);
			this.bCompress = _is.Read(this.bCompress, 6, false);
			this.bNeedGet = _is.Read(this.bNeedGet, 7, true);
			this.eStatus = _is.Read(this.eStatus, 8, true);
			this.vcData = _is.Read(this.vcData, 9, false);
			this.lFrom2 = _is.Read(this.lFrom2, 10, true);
			this.lTo2 = _is.Read(this.lTo2, 11, true);
			this.vcBar = _is.Read(this.vcBar, 12, false);
		}

		/// <summary>
		/// Labels are literals in tag order, the same for both ranges and both booleans.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReqID, "iReqID");
			_ds.Display(this.sUser, "sUser");
			_ds.Display(this.eklineType, "eklineType");
			_ds.Display(this.sSecurity, "sSecurity");
			_ds.Display(this.lFrom, "lFrom");
			_ds.Display(this.lTo, "lTo");
			_ds.Display(this.bCompress, "bCompress");
			_ds.Display(this.bNeedGet, "bNeedGet");
			_ds.Display(this.eStatus, "eStatus");
			_ds.Display(this.vcData, "vcData");
			_ds.Display(this.lFrom2, "lFrom2");
			_ds.Display(this.lTo2, "lTo2");
			_ds.Display(this.vcBar, "vcBar");
		}
	}
}
