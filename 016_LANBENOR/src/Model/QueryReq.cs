/*
 * Carries a query request of 11 fields under tags 0 through 10 and converts it to and from the
 * protocol streams. Unlike Order and Position, its fields include a byte array and a list of Bar,
 * and ReadFrom passes false rather than true as the third argument for bCompress and vcBar.
 * Display mirrors the same order with literal labels.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Sealed ProtocolStruct with the same WriteTo, ReadFrom and Display pattern as the record
	/// structs.
	/// </summary>
	public sealed class QueryReq : ProtocolStruct 
	{
		public QueryReq()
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
		/// Starts true, so a fresh request writes true at tag 6 unless the caller clears it.
		/// </summary>
		private bool _bCompress = true;
		public bool bCompress
		{
			get { return _bCompress; }
			set { _bCompress = value; }
		}

		private string _sUser = string.Empty;
		public string sUser
		{
			get { return _sUser; }
			set { _sUser = value; }
		}

		/// <summary>
		/// vcData and vcBar have no initializer and start null; WriteTo passes them to Write as
		/// they are.
		/// </summary>
		private byte[] _vcData;
		public byte[] vcData
		{
			get { return _vcData; }
			set { _vcData = value; }
		}

		private List<Bar> _vcBar;
		public List<Bar> vcBar
		{
			get { return _vcBar; }
			set { _vcBar = value; }
		}

		/// <summary>
		/// Tag 10 is last, placed after the list at tag 9.
		/// </summary>
		private int _adjust;
		public int adjust
		{
			get { return _adjust; }
			set { _adjust = value; }
		}

		/// <summary>
		/// Writes tags 0 to 10 through a ProtocolEncodeStream built from es; the tags must match
		/// ReadFrom's for each field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReqID, 0);
			_os.Write(this.eMethod, 1);
			_os.Write(this.eklineType, 2);
			_os.Write(this.sSecurity, 3);
			_os.Write(this.lFrom, 4);
			_os.Write(this.lTo, 5);
			_os.Write(this.bCompress, 6);
			_os.Write(this.sUser, 7);
			_os.Write(this.vcData, 8);
			_os.Write(this.vcBar, 9);
			_os.Write(this.adjust, 10);
		}

		/// <summary>
		/// The third argument is false only for bCompress at tag 6 and vcBar at tag 9; vcData at
		/// tag 8 uses true.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReqID = _is.Read(this.iReqID, 0, true);
			this.eMethod = _is.Read(this.eMethod, 1, true);
			this.eklineType = _is.Read(this.eklineType, 2, true);
			this.sSecurity = _is.Read(this.sSecurity, 3, true);
			this.lFrom = _is.Read(this.lFrom, 4, true);
			this.lTo = _is.Read(this.lTo, 5, true);
			this.bCompress = _is.Read(this.bCompress, 6, false);
			this.sUser = _is.Read(this.sUser, 7, true);
			this.vcData = _is.Read(this.vcData, 8, true);
			this.vcBar = _is.Read(this.vcBar, 9, false);
			this.adjust = _is.Read(this.adjust, 10, true);
		}

		/// <summary>
		/// Passes the array and the list to the displayer as whole values, each with its own label.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReqID, "iReqID");
			_ds.Display(this.eMethod, "eMethod");
			_ds.Display(this.eklineType, "eklineType");
			_ds.Display(this.sSecurity, "sSecurity");
			_ds.Display(this.lFrom, "lFrom");
			_ds.Display(this.lTo, "lTo");
			_ds.Display(this.bCompress, "bCompress");
			_ds.Display(this.sUser, "sUser");
			_ds.Display(this.vcData, "vcData");
			_ds.Display(this.vcBar, "vcBar");
			_ds.Display(this.adjust, "adjust");
		}
	}
}
