/*
 * Carries the main body of a feed entry: ids, title, text, publish time, a type code, related
 * SecCodeName entries, a second type code, a URL and a description. WriteTo and ReadFrom use tags
 * 0 to 9 in property order, and Display lists the properties in the same order. FeedItem holds one
 * of these at its tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedContent : ProtocolStruct
	{
		/// <summary>
		/// Fields are declared in a different order from the properties. The wire order comes only
		/// from the tag numbers in WriteTo and ReadFrom.
		/// </summary>
		private long pubAccountId;
		private string feedId = string.Empty;
		private string title = string.Empty;
		private string content = string.Empty;
		private int pubTime;
		/// <summary>
		/// This is the only field with a non-zero start value. A new instance reports eType 1, and
		/// ReadFrom passes that 1 in as the current value for tag 5.
		/// </summary>
		private int type = 1;
		/// <summary>
		/// Null until assigned or read. It is written and read as a list under tag 6.
		/// </summary>
		private List<SecCodeName> relateSec;
		private int attiType;
		private string url = string.Empty;
		private string description = string.Empty;
		public string sFeedId
		{
			get
			{
				return this.feedId;
			}
			set
			{
				this.feedId = value;
			}
		}
		public long iPubAccountId
		{
			get
			{
				return this.pubAccountId;
			}
			set
			{
				this.pubAccountId = value;
			}
		}
		public string sTitle
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}
		public string sContent
		{
			get
			{
				return this.content;
			}
			set
			{
				this.content = value;
			}
		}
		public int iPubTime
		{
			get
			{
				return this.pubTime;
			}
			set
			{
				this.pubTime = value;
			}
		}
		public int eType
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}
		public List<SecCodeName> vRelateSec
		{
			get
			{
				return this.relateSec;
			}
			set
			{
				this.relateSec = value;
			}
		}
		public int eAttiType
		{
			get
			{
				return this.attiType;
			}
			set
			{
				this.attiType = value;
			}
		}
		public string sUrl
		{
			get
			{
				return this.url;
			}
			set
			{
				this.url = value;
			}
		}
		public string sDescription
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sFeedId, 0);
			// The account id is a long sent through WriteUInt32, as in FeedCommentInfo. ReadFrom
			// must read tag 1 with the matching ReadUInt32.
			protocolEncodeStream.WriteUInt32(this.iPubAccountId, 1);
			protocolEncodeStream.Write(this.sTitle, 2);
			protocolEncodeStream.Write(this.sContent, 3);
			protocolEncodeStream.Write(this.iPubTime, 4);
			protocolEncodeStream.Write(this.eType, 5);
			protocolEncodeStream.Write<SecCodeName>(this.vRelateSec, 6);
			protocolEncodeStream.Write(this.eAttiType, 7);
			protocolEncodeStream.Write(this.sUrl, 8);
			protocolEncodeStream.Write(this.sDescription, 9);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sFeedId = _is.Read(this.sFeedId, 0, false);
			// The tags read here mirror WriteTo one for one. For example, tag 2 fills sTitle and
			// tag 3 fills sContent, so reordering only one method would swap those values.
			this.iPubAccountId = _is.ReadUInt32(this.iPubAccountId, 1, false);
			this.sTitle = _is.Read(this.sTitle, 2, false);
			this.sContent = _is.Read(this.sContent, 3, false);
			this.iPubTime = _is.Read(this.iPubTime, 4, false);
			this.eType = _is.Read(this.eType, 5, false);
			this.vRelateSec = _is.Read<SecCodeName>(this.vRelateSec, 6, false);
			this.eAttiType = _is.Read(this.eAttiType, 7, false);
			this.sUrl = _is.Read(this.sUrl, 8, false);
			this.sDescription = _is.Read(this.sDescription, 9, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sFeedId, l.ej(1628069506));
			protocolDisplayer.Display(this.iPubAccountId, l.ej(1628050816));
			protocolDisplayer.Display(this.sTitle, l.ej(1628061802));
			protocolDisplayer.Display(this.sContent, l.ej(1628067473));
			protocolDisplayer.Display(this.iPubTime, l.ej(1628057451));
			protocolDisplayer.Display(this.eType, l.ej(1628066471));
			protocolDisplayer.Display<SecCodeName>(this.vRelateSec, l.ej(1628057373));
			protocolDisplayer.Display(this.eAttiType, l.ej(1628057356));
			protocolDisplayer.Display(this.sUrl, l.ej(1628061789));
			protocolDisplayer.Display(this.sDescription, l.ej(1628069423));
		}
	}
}
