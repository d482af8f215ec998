/*
 * Notification structure made of five strings, written under tags 0 to 4 in property order.
 * ReadFrom reads them back by the same tags, and Display prints them for debug logs.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 专家评论通知
	/// </summary>
	[System.Serializable]
	public sealed class SecExpertAdviceNotify : ProtocolStruct
	{
		/// <summary>
		/// All five strings start empty, so an unset field is sent as an empty string rather than
		/// null.
		/// </summary>
		private string _sAdvisorID = string.Empty;
		private string _sMsg = string.Empty;
		private string _sUrl = string.Empty;
		private string _sAdvisorUrl = string.Empty;
		private string _sAdvisorName = string.Empty;

		public SecExpertAdviceNotify()
		{
		}

		#region 属性
		public string sAdvisorID
		{
			get
			{
				return this._sAdvisorID;
			}
			set
			{
				this._sAdvisorID = value;
			}
		}
		public string sMsg
		{
			get
			{
				return this._sMsg;
			}
			set
			{
				this._sMsg = value;
			}
		}
		public string sUrl
		{
			get
			{
				return this._sUrl;
			}
			set
			{
				this._sUrl = value;
			}
		}
		/// <summary>
		/// 专家的头像链接
		/// </summary>
		public string sAdvisorUrl
		{
			get
			{
				return this._sAdvisorUrl;
			}
			set
			{
				this._sAdvisorUrl = value;
			}
		}
		/// <summary>
		/// 专家的名称
		/// </summary>
		public string sAdvisorName
		{
			get
			{
				return this._sAdvisorName;
			}
			set
			{
				this._sAdvisorName = value;
			}
		}
		#endregion

		#region 序列化接口
		/// <summary>
		/// Tags 0 to 4 follow property order: sAdvisorID, sMsg, sUrl, sAdvisorUrl, sAdvisorName.
		/// ReadFrom must use the same numbers, or the strings would land in the wrong properties.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sAdvisorID, 0);
			_os.Write(sMsg, 1);
			_os.Write(sUrl, 2);
			_os.Write(sAdvisorUrl, 3);
			_os.Write(sAdvisorName, 4);
		}
		
		/// <summary>
		/// Reads the five tags in the same order and numbering as WriteTo. Each property is
		/// assigned from the read for its own tag.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sAdvisorID = _is.Read(sAdvisorID, 0, false);
			sMsg = _is.Read(sMsg, 1, false);
			sUrl = _is.Read(sUrl, 2, false);
			sAdvisorUrl = _is.Read(sAdvisorUrl, 3, false);
			sAdvisorName = _is.Read(sAdvisorName, 4, false);
		}
		
		#region 调试日志接口
		/// <summary>
		/// Prints all five strings under their property names.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sAdvisorID, $"sAdvisorID");
			_ds.Display(sMsg, $"sMsg");
			_ds.Display(sUrl, $"sUrl");
			_ds.Display(sAdvisorUrl, $"sAdvisorUrl");
			_ds.Display(sAdvisorName, $"sAdvisorName");
		}
		#endregion
		#endregion
	}
}
