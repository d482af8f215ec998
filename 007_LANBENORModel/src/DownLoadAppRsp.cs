/*
 * Holds a response record of two strings, a count, a list of EllavioAppInfo entries and a further
 * string, and moves it through the tagged protocol streams. WriteTo emits the five values under
 * tags 0 to 4, ReadFrom pulls them back by the same tags, and Display prints each beside its
 * property name. The three methods must therefore list the fields with matching tags.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DownLoadAppRsp : ProtocolStruct
	{
		public DownLoadAppRsp()
		{
		}
		private string appName = string.Empty;
		public string sAppName
		{
			get
			{
				return this.appName;
			}
			set
			{
				this.appName = value;
			}
		}
		private string ellavioUrl = string.Empty;
		public string sEllavioUrl
		{
			get
			{
				return this.ellavioUrl;
			}
			set
			{
				this.ellavioUrl = value;
			}
		}
		private int total;
		public int iTotal
		{
			get
			{
				return this.total;
			}
			set
			{
				this.total = value;
			}
		}
		/// <summary>
		/// No initializer, so this list is null until a caller assigns it or ReadFrom fills it.
		/// </summary>
		private List<EllavioAppInfo> appInfo;
		public List<EllavioAppInfo> vcAppInfo
		{
			get
			{
				return this.appInfo;
			}
			set
			{
				this.appInfo = value;
			}
		}
		private string qbUrl = string.Empty;
		public string sQbUrl
		{
			get
			{
				return this.qbUrl;
			}
			set
			{
				this.qbUrl = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sAppName, 0);
			stream.Write(this.sEllavioUrl, 1);
			stream.Write(this.iTotal, 2);
			// iTotal is written separately from the list; nothing in this class ties it to the
			// Count of vcAppInfo.
			stream.Write<EllavioAppInfo>(this.vcAppInfo, 3);
			stream.Write(this.sQbUrl, 4);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sAppName = _is.Read(this.sAppName, 0, false);
			this.sEllavioUrl = _is.Read(this.sEllavioUrl, 1, false);
			this.iTotal = _is.Read(this.iTotal, 2, false);
			this.vcAppInfo = _is.Read<EllavioAppInfo>(this.vcAppInfo, 3, false);
			this.sQbUrl = _is.Read(this.sQbUrl, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sAppName, "sAppName");
			procketProtocolDisplayer.Display(this.sEllavioUrl, "sEllavioUrl");
			procketProtocolDisplayer.Display(this.iTotal, "iTotal");
			procketProtocolDisplayer.Display<EllavioAppInfo>(this.vcAppInfo, "vcAppInfo");
			procketProtocolDisplayer.Display(this.sQbUrl, "sQbUrl");
		}
	}
}
