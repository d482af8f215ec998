using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取用户列表
	/// </summary>
	public sealed class GetUserListReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:平台分配的AppID</para>
		/// </summary>		
		private string _sAppID = "";
		/// <summary>
		/// <para>注释:获取下一个linOpenID的标志</para>
		/// </summary>		
		private string _sNextOpenID = "";
	
		public GetUserListReq() 
		{
		}
		
		/// <summary>
		/// <para>注释:平台分配的AppID</para>
		/// </summary>
		public string sAppID
		{
			get { return _sAppID; }
			set { _sAppID = value; }
		}
		/// <summary>
		/// <para>注释:获取下一个linOpenID的标志</para>
		/// </summary>
		public string sNextOpenID
		{
			get { return _sNextOpenID; }
			set { _sNextOpenID = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// AppID at tag 0 and the cursor at tag 1.
			_os.Write(_sAppID, 0);;
			// The next-OpenID value works as a cursor. Sending the empty default starts from the
			// beginning, and the returned value should be passed back to get the next page.
			_os.Write(_sNextOpenID, 1);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_sAppID = _is.Read(_sAppID, 0 , false);;
			// A missing cursor tag keeps the current value.
			_sNextOpenID = _is.Read(_sNextOpenID, 1 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sAppID, "sAppID");
			_ds.Display(_sNextOpenID, "sNextOpenID");
		}

	}
}
