/*
 * Describes one push notification: a byte payload, a PushType value, times, text, device
 * targeting, a nested PushControlData and several PC-only settings. WriteTo and ReadFrom walk
 * twenty fields with tags 0 to 7 and 9 to 20. Read<T> decodes the payload bytes into a struct type
 * the caller chooses. The tag numbers, not the field order, link each written value to the field
 * it is read into, so a new field needs a tag unused in both methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 代表每24小时内的任意时刻，最早到达的push(可以只有定时，也可以包含定时+标签 或者定时+标签+终端ID列表）
	/// </summary>
	public sealed class PushData : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushData()
		{
		}


		/// <summary>
		/// 读取消息体
		/// </summary>
		public T Read<T>() where T : ProtocolStruct, new()
		{
			// A null payload returns null instead of decoding, so callers must handle a null
			// result; an empty but non-null array still goes to the decoder.
			if (vtData == null) { return null; }
			// Builds a new ProtocolDecodeStream over vtData on each call, so repeated calls decode
			// the bytes again and nothing is cached.
			return new ProtocolDecodeStream(vtData).Read<T>();
		}


		#region key or data define

		//push数据
		private byte[] _vtData = null;
		public byte[] vtData
		{
			get { return _vtData; }
			set { _vtData = value; }
		}
		//推送类型
		private PushType _PushType;
		public PushType stPushType
		{
			get { return _PushType; }
			set { _PushType = value; }
		}
		//推送时间, timestamp
		private int _PushTime;
		/// <summary>
		/// Stored as a 32-bit int, as are the expire and start times, unlike the long timestamp in
		/// PushAlertBS.
		/// </summary>
		public int iPushTime
		{
			get { return _PushTime; }
			set { _PushTime = value; }
		}
		//超时时间
		private int _ExpireTime;
		public int iExpireTime
		{
			get { return _ExpireTime; }
			set { _ExpireTime = value; }
		}
		//生效时间
		private int _StartTime;
		public int iStartTime
		{
			get { return _StartTime; }
			set { _StartTime = value; }
		}
		//消息标题
		private string _Title = string.Empty;
		public string sTitle
		{
			get { return _Title; }
			set { _Title = value; }
		}
		//设备类型 0-苹果，1-Android, 2-wp
		private int _DeviceType;
		public int eDeviceType
		{
			get { return _DeviceType; }
			set { _DeviceType = value; }
		}
		//描述
		private string _Description = string.Empty;
		public string sDescription
		{
			get { return _Description; }
			set { _Description = value; }
		}
		//0， 警告音效， 1： 通知音效
		private int _NotifyEffect;
		public int iNotifyEffect
		{
			get { return _NotifyEffect; }
			set { _NotifyEffect = value; }
		}
		//控制信息
		private PushControlData _Control;
		public PushControlData stControl
		{
			get { return _Control; }
			set { _Control = value; }
		}
		//类型 0:无 1:公告 2：新闻 3：视界
		private int _ClassID;
		public int iClassID
		{
			get { return _ClassID; }
			set { _ClassID = value; }
		}
		//资讯展示类型 ext 视界下信号： TIPS-特征提醒 SIGNAL-实时信号
		private string _DisplayType = string.Empty;
		public string sDisplayType
		{
			get { return _DisplayType; }
			set { _DisplayType = value; }
		}
		//视界策略,0为财经日历类型，1为视界类型
		private int _PushNotificationType;
		public int ePushNotificationType
		{
			get { return _PushNotificationType; }
			set { _PushNotificationType = value; }
		}
		//消息标识
		private int _BuilderId = -1;
		/// <summary>
		/// Starts at -1 instead of 0, so an unset builder ID differs from 0 both when written and
		/// when passed into Read.
		/// </summary>
		public int iBuilderId
		{
			get { return _BuilderId; }
			set { _BuilderId = value; }
		}
		//是否为默认配置, ios有用
		private bool _DefaultCfg = true;
		/// <summary>
		/// Starts true, so a new push sends true unless cleared.
		/// </summary>
		public bool bDefaultCfg
		{
			get { return _DefaultCfg; }
			set { _DefaultCfg = value; }
		}
		//消息来源，ios有用
		private int _ComeFrom;
		public int iComeFrom
		{
			get { return _ComeFrom; }
			set { _ComeFrom = value; }
		}
		//设备类型,PC推送使用:  1:所有设备、 2:IOS、 3:WEB 、4: PC windows、 5: PC windows上WIN7版本终端
		private int _PCDeviceType;
		public int ePCDeviceType
		{
			// The PC device, notify and class settings are plain ints; the value sets listed in
			// their comments are not checked here.
			get { return _PCDeviceType; }
			set { _PCDeviceType = value; }
		}
		//1:弹框消息 ，0：静默消息
		private int _PCNotifyType;
		public int ePCNotifyType
		{
			get { return _PCNotifyType; }
			set { _PCNotifyType = value; }
		}
		//1: 静默消息上墙模式 ， 2：右下角弹狂上墙模式 ， 3：P2P消息
		private int _PCClass;
		public int ePCClass
		{
			get { return _PCClass; }
			set { _PCClass = value; }
		}
		//外链
		private string _PCUrl = string.Empty;
		public string sPCUrl
		{
			get { return _PCUrl; }
			set { _PCUrl = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_vtData, 0);
			_os.Write(_PushType, 1);
			_os.Write(_PushTime, 2);
			_os.Write(_ExpireTime, 3);
			_os.Write(_StartTime, 4);
			_os.Write(_Title, 5);
			_os.Write(_DeviceType, 6);
			_os.Write(_Description, 7);
			// Tag 8 is used by neither WriteTo nor ReadFrom; the jump from 7 to 9 must stay the
			// same in both, or this field and the later ones would be read from the wrong tags.
			_os.Write(_NotifyEffect, 9);
			// No initializer, so this call gets null unless stControl was set.
			_os.Write(_Control, 10);
			_os.Write(_ClassID, 11);
			_os.Write(_DisplayType, 12);
			_os.Write(_PushNotificationType, 13);
			_os.Write(_BuilderId, 14);
			_os.Write(_DefaultCfg, 15);
			_os.Write(_ComeFrom, 16);
			_os.Write(_PCDeviceType, 17);
			_os.Write(_PCNotifyType, 18);
			_os.Write(_PCClass, 19);
			_os.Write(_PCUrl, 20);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tags 0 and 1 pass true as the last argument while every later field passes false,
			// the only such pair in these structs.
			_vtData = _is.Read(this._vtData, 0, true);
			// PushType is read with Read<PushType> and a tag only, like the nested PushControlData
			// at tag 10.
			_PushType = _is.Read<PushType>(1, true);
			_PushTime = _is.Read(this._PushTime, 2, false);
			_ExpireTime = _is.Read(this._ExpireTime, 3, false);
			_StartTime = _is.Read(this._StartTime, 4, false);
			_Title = _is.Read(this._Title, 5, false);
			_DeviceType = _is.Read(this._DeviceType, 6, false);
			_Description = _is.Read(this._Description, 7, false);
			_NotifyEffect = _is.Read(this._NotifyEffect, 9, false);
			_Control = _is.Read<PushControlData>(10, false);
			_ClassID = _is.Read(this._ClassID, 11, false);
			_DisplayType = _is.Read(this._DisplayType, 12, false);
			_PushNotificationType = _is.Read(this._PushNotificationType, 13, false);
			_BuilderId = _is.Read(this._BuilderId, 14, false);
			// The bool goes through object and back, as in PushAlertChip; a non-bool result would
			// make the cast throw InvalidCastException.
			_DefaultCfg = (bool)_is.Read((object)this._DefaultCfg, 15, false);
			_ComeFrom = _is.Read(this._ComeFrom, 16, false);
			_PCDeviceType = _is.Read(this._PCDeviceType, 17, false);
			_PCNotifyType = _is.Read(this._PCNotifyType, 18, false);
			_PCClass = _is.Read(this._PCClass, 19, false);
			_PCUrl = _is.Read(this._PCUrl, 20, false);
		}

		/// <summary>
		/// Walks the same twenty fields in the same order as WriteTo, labelled with the property
		/// names.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vtData, "vtData");
			_ds.Display(_PushType, "stPushType");
			_ds.Display(_PushTime, "iPushTime");
			_ds.Display(_ExpireTime, "iExpireTime");
			_ds.Display(_StartTime, "iStartTime");
			_ds.Display(_Title, "sTitle");
			_ds.Display(_DeviceType, "eDeviceType");
			_ds.Display(_Description, "sDescription");
			_ds.Display(_NotifyEffect, "iNotifyEffect");
			_ds.Display(_Control, "stControl");
			_ds.Display(_ClassID, "iClassID");
			_ds.Display(_DisplayType, "sDisplayType");
			_ds.Display(_PushNotificationType, "ePushNotificationType");
			_ds.Display(_BuilderId, "iBuilderId");
			_ds.Display(_DefaultCfg, "bDefaultCfg");
			_ds.Display(_ComeFrom, "iComeFrom");
			_ds.Display(_PCDeviceType, "ePCDeviceType");
			_ds.Display(_PCNotifyType, "ePCNotifyType");
			_ds.Display(_PCClass, "ePCClass");
			_ds.Display(_PCUrl, "sPCUrl");
		}
		#endregion
	}
}
