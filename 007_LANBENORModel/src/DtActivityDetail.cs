/*
 * Carries one activity entry: four strings, two long times, status and priority integers, a
 * platform string and two type integers. WriteTo writes these eleven values under tags 0 to 10,
 * ReadFrom restores them by the same tags, and Display prints them by property name. The tag
 * numbers are what the two sides agree on, so a new field needs an unused tag added to all three
 * methods.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtActivityDetail : ProtocolStruct
	{
		public DtActivityDetail()
		{
		}
		private string name = string.Empty;
		public string sName
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		private string desc = string.Empty;
		public string sDesc
		{
			get
			{
				return this.desc;
			}
			set
			{
				this.desc = value;
			}
		}
		private string picUrl = string.Empty;
		public string sPicUrl
		{
			get
			{
				return this.picUrl;
			}
			set
			{
				this.picUrl = value;
			}
		}
		private string url = string.Empty;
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
		/// <summary>
		/// Both times are plain longs; the class does no conversion and does not check that the
		/// online time comes before the offline time.
		/// </summary>
		private long onlineTime;
		public long lOnlineTime
		{
			get
			{
				return this.onlineTime;
			}
			set
			{
				this.onlineTime = value;
			}
		}
		private long offlineTime;
		public long lOfflineTime
		{
			get
			{
				return this.offlineTime;
			}
			set
			{
				this.offlineTime = value;
			}
		}
		private int status;
		public int iStatus
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
		private int priority;
		public int iPriority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}
		/// <summary>
		/// Unlike the other strings here, sPlat starts as "all" rather than empty, so a fresh
		/// instance written without setting it sends "all" under tag 8.
		/// </summary>
		private string plat = "all";
		public string sPlat
		{
			get
			{
				return this.plat;
			}
			set
			{
				this.plat = value;
			}
		}
		private int type;
		public int iType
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
		private int sceneType;
		public int iSceneType
		{
			get
			{
				return this.sceneType;
			}
			set
			{
				this.sceneType = value;
			}
		}
		/// <summary>
		/// The write order follows the tag numbers 0 through 10.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sName, 0);
			stream.Write(this.sDesc, 1);
			stream.Write(this.sPicUrl, 2);
			stream.Write(this.sUrl, 3);
			stream.Write(this.lOnlineTime, 4);
			stream.Write(this.lOfflineTime, 5);
			stream.Write(this.iStatus, 6);
			stream.Write(this.iPriority, 7);
			stream.Write(this.sPlat, 8);
			stream.Write(this.iType, 9);
			stream.Write(this.iSceneType, 10);
		}
		/// <summary>
		/// Each field is passed to Read with its tag and overwritten by the returned value; the
		/// tags must match those in WriteTo one for one, or a value would be read into the wrong
		/// property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.sDesc = _is.Read(this.sDesc, 1, false);
			this.sPicUrl = _is.Read(this.sPicUrl, 2, false);
			this.sUrl = _is.Read(this.sUrl, 3, false);
			this.lOnlineTime = _is.Read(this.lOnlineTime, 4, false);
			this.lOfflineTime = _is.Read(this.lOfflineTime, 5, false);
			this.iStatus = _is.Read(this.iStatus, 6, false);
			this.iPriority = _is.Read(this.iPriority, 7, false);
			this.sPlat = _is.Read(this.sPlat, 8, false);
			this.iType = _is.Read(this.iType, 9, false);
			this.iSceneType = _is.Read(this.iSceneType, 10, false);
		}
		/// <summary>
		/// The labels passed to Display are the property names, not the private field names.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sName, "sName");
			procketProtocolDisplayer.Display(this.sDesc, "sDesc");
			procketProtocolDisplayer.Display(this.sPicUrl, "sPicUrl");
			procketProtocolDisplayer.Display(this.sUrl, "sUrl");
			procketProtocolDisplayer.Display(this.lOnlineTime, "lOnlineTime");
			procketProtocolDisplayer.Display(this.lOfflineTime, "lOfflineTime");
			procketProtocolDisplayer.Display(this.iStatus, "iStatus");
			procketProtocolDisplayer.Display(this.iPriority, "iPriority");
			procketProtocolDisplayer.Display(this.sPlat, "sPlat");
			procketProtocolDisplayer.Display(this.iType, "iType");
			procketProtocolDisplayer.Display(this.iSceneType, "iSceneType");
		}
	}
}
