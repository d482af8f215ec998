/*
 * Holds a notification's title, description, image URL and skip URL as four strings. WriteTo and
 * ReadFrom move them through the protocol stream under tags 0 to 3, and Display prints each one
 * under its name.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 表示用户全局推送的字段
	/// </summary>
	public sealed class PrivateChatNotify : ProtocolStruct
	{
		public PrivateChatNotify()
		{
		}
		/// <summary>
		/// sTitle
		/// </summary>
		private string _sTitle = String.Empty;
		public string sTitle
		{
			get { return _sTitle;}
			set { _sTitle = value;}
		}
		
		/// <summary>
		/// sDescription
		/// </summary>
		private string _sDescription = String.Empty;
		public string sDescription
		{
			get { return _sDescription;}
			set { _sDescription = value;}
		}
		
		/// <summary>
		/// sImgUrl
		/// </summary>
		private string _sImgUrl = String.Empty;
		/// <summary>
		/// The URL fields are stored as plain text, and no parsing or validation of either URL
		/// happens here.
		/// </summary>
		public string sImgUrl
		{
			get { return _sImgUrl;}
			set { _sImgUrl = value;}
		}
		
		/// <summary>
		/// sSkipUrl
		/// </summary>
		private string _sSkipUrl = String.Empty;
		public string sSkipUrl
		{
			get { return _sSkipUrl;}
			set { _sSkipUrl = value;}
		}
		
		/// <summary>
		/// The encode stream is built around es, and the fields go out in tag order: title,
		/// description, image URL, skip URL. ReadFrom below reads them in the same order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sTitle, 0);
			_os.Write(sDescription, 1);
			_os.Write(sImgUrl, 2);
			_os.Write(sSkipUrl, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sTitle = _is.Read(sTitle, 0, false);
			sDescription = _is.Read(sDescription, 1, false);
			sImgUrl = _is.Read(sImgUrl, 2, false);
			sSkipUrl = _is.Read(sSkipUrl, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sTitle, "sTitle");
			_ds.Display(sDescription, "sDescription");
			_ds.Display(sImgUrl, "sImgUrl");
			_ds.Display(sSkipUrl, "sSkipUrl");
		}
	}
}
