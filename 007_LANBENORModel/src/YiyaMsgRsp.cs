/*
 * Holds one text-channel reply made of three fields and converts it to and from the tagged
 * protocol stream. WriteTo emits sName, sContent and iSubCmd under tags 0, 1 and 2. ReadFrom pulls
 * them back by the same tags, and Display prints them by name for debugging.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
	/// <summary>
	///  通用文本通道应答
	///  iSubCmd: 请求字命令字
	///  sContent: 业务返回的内容
	///  sName: 消息的源业务名字，如世界时间对应的name为EWord.MethodStr.vcs_time
	/// </summary>
	public sealed class YiyaMsgRsp : ProtocolStruct
	{
		public YiyaMsgRsp()
		{
		}
  
		/// <summary>
		/// Both string fields start as string.Empty, so a reply that has never been set or read
		/// carries empty text, not null.
		/// </summary>
		private string _sName = string.Empty;

        /// <summary>
        /// 消息的源业务的name
        /// </summary>
        public string sName
        {
			get
			{
				return _sName;
			}
			set
			{
				_sName = value;
			}
		}
		private string _sContent = string.Empty;

        /// <summary>
        /// 业务返回的内容字串
        /// </summary>
        public string sContent
        {
			get
			{
				return _sContent;
			}
			set
			{
				_sContent = value;
			}
		}
        	
		private int _iSubCmd;

        /// <summary>
        /// 依驿返回数据业务的请求命令字
        /// </summary>
        public int iSubCmd
        {
			get
			{
				return _iSubCmd;
			}
			set
			{
				_iSubCmd = value;
			}
		}

        public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writes go through a new ProtocolEncodeStream built from the caller's stream, not
			// directly through es.
			ProtocolEncodeStream e = new ProtocolEncodeStream(es);
  
			e.Write(sName, 0);
			e.Write(sContent, 1);
			e.Write(iSubCmd, 2);
		}
  
		/// <summary>
		/// Each read passes the property's current value and the same tag WriteTo used. If a tag
		/// number is changed on only one side, that field no longer round-trips.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sName = _is.Read(sName, 0, false);
  
			sContent = _is.Read(sContent, 1, false);
  
			iSubCmd = _is.Read(iSubCmd, 2, false);
		}
  
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(sName, "sName");
            _ds.Display(sContent, "sContent");
            _ds.Display(iSubCmd, "iSubCmd");
		}
  
	}

}
