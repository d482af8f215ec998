using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 批量获取UnionID
	/// </summary>
	public sealed class GetUserInfoBatchReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:AppID</para>
		/// </summary>		
		private string _sAppID = "";
		/// <summary>
		/// <para>注释:OpenID 列表</para>
		/// </summary>		
		private List<string> _vOpenID;
	
		public GetUserInfoBatchReq() 
		{
		}
		
		/// <summary>
		/// <para>注释:AppID</para>
		/// </summary>
		public string sAppID
		{
			get { return _sAppID; }
			set { _sAppID = value; }
		}
		/// <summary>
		/// <para>注释:OpenID 列表</para>
		/// </summary>
		public List<string> vOpenID
		{
			get { return _vOpenID; }
			set { _vOpenID = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The AppID goes first at tag 0 and the OpenID list at tag 1.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_sAppID, 0);;
			// The list may be null or empty. This code does not limit its size or remove duplicate
			// ids.
			_os.Write(_vOpenID, 1);
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_sAppID = _is.Read(_sAppID, 0 , false);;
			// A missing list tag leaves _vOpenID as it was, null when new.
			_vOpenID = _is.Read(_vOpenID, 1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sAppID, "sAppID");
			_ds.Display(_vOpenID, "vOpenID");
		}

	}
}
