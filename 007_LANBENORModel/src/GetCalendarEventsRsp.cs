/*
 * Response with sStartDate, sEndDate and a list of CalendarEventDetail, encoded under tags 0, 1
 * and 2. ReadFrom fills them from the same tags, and Display prints them in that order.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetCalendarEventsRsp : ProtocolStruct
	{
		/// <summary>
		/// Declared first but carried under tag 2. The wire order comes from the tags passed in
		/// WriteTo and ReadFrom, not from declaration order.
		/// </summary>
		private List<CalendarEventDetail> _vtCalendarEventDetail;
		/// <summary>
		/// Both dates are plain strings that start as string.Empty, and no date parsing happens
		/// here.
		/// </summary>
		private string _sStartDate = string.Empty;
		private string _sEndDate = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCalendarEventsRsp()
		{
		}


		public string sStartDate
		{
			get { return _sStartDate; }
			set { _sStartDate = value; }
		}

		public string sEndDate
		{
			get { return _sEndDate; }
			set { _sEndDate = value; }
		}

		public List<CalendarEventDetail> vtCalendarEventDetail
		{
			get { return _vtCalendarEventDetail; }
			set { _vtCalendarEventDetail = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(sStartDate, (0));
			_es.Write(sEndDate, (1));
			_es.Write(vtCalendarEventDetail, (2));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sStartDate = _is.Read(sStartDate, (0), false);
			sEndDate = _is.Read(sEndDate, (1), false);
			vtCalendarEventDetail = _is.Read(vtCalendarEventDetail, (2), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(sStartDate,"sStartDate");
			_ds.Display(sEndDate,"sEndDate");
			_ds.Display(vtCalendarEventDetail,"vtCalendarEventDetail");
		}
	}
}
