/*
 * Describes one news item sent for de-duplication. It holds integer codes for the table, notify
 * type and security type, an online and an offline list of integers, two ID strings, an integer
 * time, a related code, a title and content. WriteTo writes all eleven fields as tags 0 to 10 in
 * declaration order, ReadFrom reads them back by the same tags, and Display prints them in order.
 * The same type is the element of NewsDeDupingStatus.vSimNews, so changes here also change what
 * that list carries.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 资讯去重通知(cmd=62, subcmd=9)
	/// </summary>
	public sealed class NewsDeDupingReq : ProtocolStruct
	{
		#region Private Fields

		private int _eNewsTable;
		private int _eNotifyType;
		/// <summary>
		/// vOnlineNotifyFunc and vOfflineNotifyFunc start as null, not as empty lists, so a caller
		/// that never assigns them passes null to the encoder.
		/// </summary>
		private List<int> _vOnlineNotifyFunc;
		private List<int> _vOfflineNotifyFunc;
		private string _sId = string.Empty;
		private string _sDbSourceId = string.Empty;
		/// <summary>
		/// Stored as a plain int; no unit or range is applied here.
		/// </summary>
		private int _iTime;
		private int _eSecType;
		private string _sRelaCode = string.Empty;
		private string _sTitle = string.Empty;
		private string _sContent = string.Empty;

		#endregion

		#region Constructors

		public NewsDeDupingReq()
		{
		}

		#endregion

		#region Properties

		public int eNewsTable
		{
			get { return this._eNewsTable; }
			set { this._eNewsTable = value; }
		}

		public int eNotifyType
		{
			get { return this._eNotifyType; }
			set { this._eNotifyType = value; }
		}

		public List<int> vOnlineNotifyFunc
		{
			get { return this._vOnlineNotifyFunc; }
			set { this._vOnlineNotifyFunc = value; }
		}

		public List<int> vOfflineNotifyFunc
		{
			get { return this._vOfflineNotifyFunc; }
			set { this._vOfflineNotifyFunc = value; }
		}

		public string sId
		{
			get { return this._sId; }
			set { this._sId = value; }
		}

		public string sDbSourceId
		{
			get { return this._sDbSourceId; }
			set { this._sDbSourceId = value; }
		}

		public int iTime
		{
			get { return this._iTime; }
			set { this._iTime = value; }
		}

		public int eSecType
		{
			get { return this._eSecType; }
			set { this._eSecType = value; }
		}

		public string sRelaCode
		{
			get { return this._sRelaCode; }
			set { this._sRelaCode = value; }
		}

		public string sTitle
		{
			get { return this._sTitle; }
			set { this._sTitle = value; }
		}

		public string sContent
		{
			get { return this._sContent; }
			set { this._sContent = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.eNewsTable, 0);
			_os.Write(this.eNotifyType, 1);
			// The two lists go out under separate tags, 2 and 3, so a value that appears in both
			// is written twice.
			_os.Write(this.vOnlineNotifyFunc, 2);
			_os.Write(this.vOfflineNotifyFunc, 3);
			_os.Write(this.sId, 4);
			_os.Write(this.sDbSourceId, 5);
			_os.Write(this.iTime, 6);
			_os.Write(this.eSecType, 7);
			_os.Write(this.sRelaCode, 8);
			_os.Write(this.sTitle, 9);
			// sContent is last, at tag 10. A new field should take tag 11 or higher so that the
			// existing tags keep their meaning in both WriteTo and ReadFrom.
			_os.Write(this.sContent, 10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.eNewsTable = _is.Read(this.eNewsTable, 0, false);
			this.eNotifyType = _is.Read(this.eNotifyType, 1, false);
			this.vOnlineNotifyFunc = _is.Read(this.vOnlineNotifyFunc, 2, false);
			this.vOfflineNotifyFunc = _is.Read(this.vOfflineNotifyFunc, 3, false);
			this.sId = _is.Read(this.sId, 4, false);
			this.sDbSourceId = _is.Read(this.sDbSourceId, 5, false);
			this.iTime = _is.Read(this.iTime, 6, false);
			this.eSecType = _is.Read(this.eSecType, 7, false);
			this.sRelaCode = _is.Read(this.sRelaCode, 8, false);
			this.sTitle = _is.Read(this.sTitle, 9, false);
			this.sContent = _is.Read(this.sContent, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.eNewsTable,"eNewsTable");
			_ds.Display(this.eNotifyType,"eNotifyType");
			_ds.Display(this.vOnlineNotifyFunc,"vOnlineNotifyFunc");
			_ds.Display(this.vOfflineNotifyFunc,"vOfflineNotifyFunc");
			_ds.Display(this.sId,"sId");
			_ds.Display(this.sDbSourceId,"sDbSourceId");
			_ds.Display(this.iTime,"iTime");
			_ds.Display(this.eSecType,"eSecType");
			_ds.Display(this.sRelaCode,"sRelaCode");
			_ds.Display(this.sTitle,"sTitle");
			_ds.Display(this.sContent,"sContent");
		}

		#endregion
	}
}
