/*
 * Holds one calendar event as a protocol struct: an id, a description, a tag, a date, a link and
 * two lists of related SecInfo entries. WriteTo encodes the seven fields under tags 0 to 6.
 * ReadFrom decodes them from the same tags in the same order, and Display prints each field under
 * its property name. The three methods share only the property values, so a field added later has
 * to appear in all three, with one tag number used for both encoding and decoding.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	// 日历内容
	
	public sealed class CalendarEventDetail : ProtocolStruct
	{
		private int _iId = 0;
		private string _sDescription = string.Empty;
		private string _sTag = string.Empty;
		private string _sDate = string.Empty;
		private string _sUrl = string.Empty;
		/// <summary>
		/// The two lists start as null, while the strings start empty, so code that reads
		/// vtRelaStock or vtRelaPlate before a setter or ReadFrom has run gets null.
		/// </summary>
		private List<SecInfo> _vtRelaStock = null;
		private List<SecInfo> _vtRelaPlate = null;

		public CalendarEventDetail()
		{
		}

		public int iId { get { return _iId; } set { _iId = value; } }						//ID
		public string sDescription { get { return _sDescription; } set { _sDescription = value; } }	// 详细事件描述
		public string sTag { get { return _sTag; } set { _sTag = value; } }	// 简单描述
		public string sDate { get { return _sDate; } set { _sDate = value; } }	// 日期
		public string sUrl { get { return _sUrl; } set { _sUrl = value; } }	// 东财网址
		public List<SecInfo> vtRelaStock { get { return _vtRelaStock; } set { _vtRelaStock = value; } }	// 相关概念个股
		public List<SecInfo> vtRelaPlate { get { return _vtRelaPlate; } set { _vtRelaPlate = value; } }	//相关板块

		
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
			_ds.Write(this.iId, 0);
			_ds.Write(this.sDescription, 1);
			_ds.Write(this.sTag, 2);
			_ds.Write(this.sDate, 3);
			_ds.Write(this.sUrl, 4);
			_ds.Write(this.vtRelaStock, 5);
			_ds.Write(this.vtRelaPlate, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read call receives the field's current value and its tag, and the result
			// replaces that value.
			this.iId = _is.Read(this.iId, 0, false);
			this.sDescription = _is.Read(this.sDescription, 1, false);
			this.sTag = _is.Read(this.sTag, 2, false);
			this.sDate = _is.Read(this.sDate, 3, false);
			this.sUrl = _is.Read(this.sUrl, 4, false);
			this.vtRelaStock = _is.Read(this.vtRelaStock, 5, false);
			this.vtRelaPlate = _is.Read(this.vtRelaPlate, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iId, "iId");
			_ds.Display(this.sDescription, "sDescription");
			_ds.Display(this.sTag, "sTag");
			_ds.Display(this.sDate, "sDate");
			_ds.Display(this.sUrl, "sUrl");
			_ds.Display(this.vtRelaStock, "vtRelaStock");
			_ds.Display(this.vtRelaPlate, "vtRelaPlate");
		}
	}
}
