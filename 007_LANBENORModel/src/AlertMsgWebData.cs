/*
 * Holds one entry of the web-style category detail list. It contains an int push type, six
 * notification sub-structs, a push time, a title, a description and an expert advice notification.
 * AlertMsgClassDetailWebRsp carries a list of these. All eleven fields use tags 0 to 10 in
 * declaration order across the three methods. Every sub-struct is written, read and displayed no
 * matter what iPushType holds.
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
	/// 消息分类描述(0617协议)
	/// </summary>
	public sealed class AlertMsgWebData : ProtocolStruct
	{
		/// <summary>
		/// No code here checks iPushType against which notification field is set. It is stored and
		/// encoded like any other int.
		/// </summary>
		private int pushType;
		/// <summary>
		/// The seven notification fields have no initializer, so each is null until it is assigned
		/// or read.
		/// </summary>
		private SecNotify secNotify;
		private NewsNotify newsNotify;
		private ActivityNotify activityNotify;
		private StartPageNotify startPageNotify;
		private TgAttitudeNotify tgAttitudeNotify;
		private InteractionNotify interactionNotify;
		private int pushTime;
		/// <summary>
		/// Title and description start as empty strings, unlike the sub-struct fields.
		/// </summary>
		private string title = string.Empty;
		private string description = string.Empty;
		/// <summary>
		/// This field is declared last and encoded under tag 10, after the title and description
		/// rather than next to the other notification fields.
		/// </summary>
		private SecExpertAdviceNotify expertAdviceNotify;
		public int iPushType
		{
			get
			{
				return pushType;
			}
			set
			{
				pushType = value;
			}
		}
		public SecNotify stSecNotify
		{
			get
			{
				return secNotify;
			}
			set
			{
				secNotify = value;
			}
		}
		public NewsNotify stNewsNotify
		{
			get
			{
				return newsNotify;
			}
			set
			{
				newsNotify = value;
			}
		}
		public ActivityNotify stActivityNotify
		{
			get
			{
				return activityNotify;
			}
			set
			{
				activityNotify = value;
			}
		}
		public StartPageNotify stStartPageNotify
		{
			get
			{
				return startPageNotify;
			}
			set
			{
				startPageNotify = value;
			}
		}
		public TgAttitudeNotify stTgAttitudeNotify
		{
			get
			{
				return tgAttitudeNotify;
			}
			set
			{
				tgAttitudeNotify = value;
			}
		}
		public InteractionNotify stInteractionNotify
		{
			get
			{
				return interactionNotify;
			}
			set
			{
				interactionNotify = value;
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
		public string sTitle
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
		public string sDescription
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}
		public SecExpertAdviceNotify stExpertAdviceNotify
		{
			get
			{
				return expertAdviceNotify;
			}
			set
			{
				expertAdviceNotify = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The given stream is wrapped in a new ProtocolEncodeStream before the eleven writes.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iPushType, 0);
			_os.Write(stSecNotify, 1);
			_os.Write(stNewsNotify, 2);
			_os.Write(stActivityNotify, 3);
			_os.Write(stStartPageNotify, 4);
			_os.Write(stTgAttitudeNotify, 5);
			_os.Write(stInteractionNotify, 6);
			_os.Write(iPushTime, 7);
			_os.Write(sTitle, 8);
			_os.Write(sDescription, 9);
			_os.Write(stExpertAdviceNotify, 10);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iPushType = _is.Read(iPushType, 0, false);
			// Each sub-struct is read through Read<T>(tag, false), which takes no current value,
			// so the field gets whatever object that call returns.
			stSecNotify = _is.Read<SecNotify>(1, false);
			stNewsNotify = _is.Read<NewsNotify>(2, false);
			stActivityNotify = _is.Read<ActivityNotify>(3, false);
			stStartPageNotify = _is.Read<StartPageNotify>(4, false);
			stTgAttitudeNotify = _is.Read<TgAttitudeNotify>(5, false);
			stInteractionNotify = _is.Read<InteractionNotify>(6, false);
			// The plain int and string fields pass their current value along with the tag, as in
			// the other structs.
			iPushTime = _is.Read(iPushTime, 7, false);
			sTitle = _is.Read(sTitle, 8, false);
			sDescription = _is.Read(sDescription, 9, false);
			stExpertAdviceNotify = _is.Read<SecExpertAdviceNotify>(10, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// Label codes are shared with other structs where the field names match; for example,
			// iPushTime uses the same code as in AlertMsgClassDesc.
			_ds.Display(iPushType, StringCipher.Decode(1628069830));
			_ds.Display<SecNotify>(stSecNotify, StringCipher.Decode(1628069814));
			_ds.Display<NewsNotify>(stNewsNotify, StringCipher.Decode(1628069796));
			_ds.Display<ActivityNotify>(stActivityNotify, StringCipher.Decode(1628069777));
			_ds.Display<StartPageNotify>(stStartPageNotify, StringCipher.Decode(1628069498));
			_ds.Display<TgAttitudeNotify>(stTgAttitudeNotify, StringCipher.Decode(1628069474));
			_ds.Display<InteractionNotify>(stInteractionNotify, StringCipher.Decode(1628069449));
			_ds.Display(iPushTime, StringCipher.Decode(1628069341));
			_ds.Display(sTitle, StringCipher.Decode(1628061802));
			_ds.Display(sDescription, StringCipher.Decode(1628069423));
			_ds.Display<SecExpertAdviceNotify>(stExpertAdviceNotify, StringCipher.Decode(1628069404));
		}
        #endregion
	}
}
