/*
 * Describes one message category: its id, name, Android and iOS icon URLs, message text, push time
 * and count of new news pushes. Lists of these are carried by AlertMsgClassListRsp. WriteTo,
 * ReadFrom and Display all map the seven fields to tags 0 through 6 in declaration order, so a new
 * field needs the next tag in all three methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
using LANBENOR.Model;
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 消息分类描述
	/// </summary>
	public sealed class AlertMsgClassDesc : ProtocolStruct
	{
		private int classId;
		/// <summary>
		/// The four string fields start as empty strings rather than null, so a fresh instance
		/// holds no null string until a caller assigns one.
		/// </summary>
		private string className = string.Empty;
		private string androidIconUrl = string.Empty;
		private string iosIconUrl = string.Empty;
		private string msg = string.Empty;
		/// <summary>
		/// pushTime and newsPushCount default to 0 and go through the plain int Write and Read
		/// under tags 5 and 6, not the UInt32 pair that the account ids use.
		/// </summary>
		private int pushTime;
		private int newsPushCount;
		public int iClassID
		{
			get
			{
				return classId;
			}
			set
			{
				classId = value;
			}
		}
		public string sClassName
		{
			get
			{
				return className;
			}
			set
			{
				className = value;
			}
		}
		public string sAndroidIconUrl
		{
			get
			{
				return androidIconUrl;
			}
			set
			{
				androidIconUrl = value;
			}
		}
		public string sIosIconUrl
		{
			get
			{
				return iosIconUrl;
			}
			set
			{
				iosIconUrl = value;
			}
		}
		public string sMsg
		{
			get
			{
				return msg;
			}
			set
			{
				msg = value;
			}
		}
		public int iPushTime
		{
			get
			{
				return pushTime;
			}
			set
			{
				pushTime = value;
			}
		}
		/// <summary>
		/// 新资讯推送数量
		/// </summary>
		public int iNewsPushCount
		{
			get
			{
				return newsPushCount;
			}
			set
			{
				newsPushCount = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iClassID, 0);
			_os.Write(sClassName, 1);
			_os.Write(sAndroidIconUrl, 2);
			_os.Write(sIosIconUrl, 3);
			_os.Write(sMsg, 4);
			_os.Write(iPushTime, 5);
			_os.Write(iNewsPushCount, 6);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read is passed the field's current value together with its tag, and the result
			// replaces the field. The object is therefore refilled field by field in tag order.
			iClassID = _is.Read(iClassID, 0, false);
			sClassName = _is.Read(sClassName, 1, false);
			sAndroidIconUrl = _is.Read(sAndroidIconUrl, 2, false);
			sIosIconUrl = _is.Read(sIosIconUrl, 3, false);
			sMsg = _is.Read(sMsg, 4, false);
			iPushTime = _is.Read(iPushTime, 5, false);
			iNewsPushCount = _is.Read(iNewsPushCount, 6, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// The same label code numbers appear for same-named fields in other structs; for
			// example, iClassID here uses the same code as in AlertMsgClassDetailReq.
			_ds.Display(iClassID, StringCipher.Decode(1628069671));
			_ds.Display(sClassName, StringCipher.Decode(1628069656));
			_ds.Display(sAndroidIconUrl, StringCipher.Decode(1628069639));
			_ds.Display(sIosIconUrl, StringCipher.Decode(1628069873));
			_ds.Display(sMsg, StringCipher.Decode(1628061778));
			_ds.Display(iPushTime, StringCipher.Decode(1628069341));
			_ds.Display(iNewsPushCount, StringCipher.Decode(1628069325));
		}
        #endregion
	}
}
