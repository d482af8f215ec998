/*
 * Holds one news record: a 64-bit summary ID followed by six strings for the title, body text,
 * time, author, source and source page URL. WriteTo emits them in declaration order as tags 0 to
 * 6, ReadFrom restores each by the same tag, and Display prints them in that order. The record is
 * also nested as tag 1 inside NewsContentHW.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 资讯通知——壹娅(cmd=62, subcmd=3)
	/// </summary>
	public sealed class NewsContentYIYA : ProtocolStruct
	{
		#region Private Fields

		/// <summary>
		/// This is a long, while the other numeric fields in these types are int. Changing it to
		/// int would select a different Write and Read overload for tag 0.
		/// </summary>
		private long _iSummaryId;
		private string _sTitle = string.Empty;
		private string _sText = string.Empty;
		/// <summary>
		/// The time is kept as a string, so its format is whatever the sender uses; nothing here
		/// parses it.
		/// </summary>
		private string _sTime = string.Empty;
		private string _sAuthor = string.Empty;
		private string _sFrom = string.Empty;
		private string _sSourcePageUrl = string.Empty;

		#endregion

		#region Constructors

		public NewsContentYIYA()
		{
		}

		#endregion

		#region Properties

		public long iSummaryId
		{
			get { return this._iSummaryId; }
			set { this._iSummaryId = value; }
		}

		public string sTitle
		{
			get { return this._sTitle; }
			set { this._sTitle = value; }
		}

		public string sText
		{
			get { return this._sText; }
			set { this._sText = value; }
		}

		public string sTime
		{
			get { return this._sTime; }
			set { this._sTime = value; }
		}

		public string sAuthor
		{
			get { return this._sAuthor; }
			set { this._sAuthor = value; }
		}

		public string sFrom
		{
			get { return this._sFrom; }
			set { this._sFrom = value; }
		}

		public string sSourcePageUrl
		{
			get { return this._sSourcePageUrl; }
			set { this._sSourcePageUrl = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iSummaryId, 0);
			_os.Write(this.sTitle, 1);
			_os.Write(this.sText, 2);
			_os.Write(this.sTime, 3);
			_os.Write(this.sAuthor, 4);
			_os.Write(this.sFrom, 5);
			_os.Write(this.sSourcePageUrl, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iSummaryId = _is.Read(this.iSummaryId, 0, false);
			this.sTitle = _is.Read(this.sTitle, 1, false);
			this.sText = _is.Read(this.sText, 2, false);
			this.sTime = _is.Read(this.sTime, 3, false);
			this.sAuthor = _is.Read(this.sAuthor, 4, false);
			this.sFrom = _is.Read(this.sFrom, 5, false);
			this.sSourcePageUrl = _is.Read(this.sSourcePageUrl, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iSummaryId,"iSummaryId");
			_ds.Display(this.sTitle,"sTitle");
			_ds.Display(this.sText,"sText");
			_ds.Display(this.sTime,"sTime");
			_ds.Display(this.sAuthor,"sAuthor");
			_ds.Display(this.sFrom,"sFrom");
			_ds.Display(this.sSourcePageUrl,"sSourcePageUrl");
		}

		#endregion
	}
}
