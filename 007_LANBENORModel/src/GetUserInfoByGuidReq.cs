using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 通过Guid获取用户信息
	/// </summary>
	public sealed class GetUserInfoByGuidReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:用户Guid</para>
		/// </summary>		
		private string _sGuid = "";
	
		public GetUserInfoByGuidReq() 
		{
		}
		
		/// <summary>
		/// <para>注释:用户Guid</para>
		/// </summary>
		public string sGuid
		{
			get { return _sGuid; }
			set { _sGuid = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// The Guid is sent as a string at tag 0, and its format is not checked.
			_os.Write(_sGuid, 0);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// If the tag is absent, the empty default remains.
			_sGuid = _is.Read(_sGuid, 0 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sGuid, "sGuid");
		}

	}
}
