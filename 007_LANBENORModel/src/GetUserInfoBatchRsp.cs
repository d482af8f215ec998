using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回UnionID
	/// </summary>
	public sealed class GetUserInfoBatchRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:OpenID和UnionID的对应关系</para>
		/// </summary>		
		private Dictionary<string, string> _mOpenID2UnionID;
	
		public GetUserInfoBatchRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:OpenID和UnionID的对应关系</para>
		/// </summary>
		public Dictionary<string, string> mOpenID2UnionID
		{
			get { return _mOpenID2UnionID; }
			set { _mOpenID2UnionID = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// The map from OpenID to UnionID is the only field. OpenIDs with no entry are simply
			// absent from it.
			_os.Write(_mOpenID2UnionID, 0);
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// A reply without tag 0 keeps the previous map, null on a new object.
			_mOpenID2UnionID = _is.Read(_mOpenID2UnionID, 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_mOpenID2UnionID, "mOpenID2UnionID");
		}

	}
}
