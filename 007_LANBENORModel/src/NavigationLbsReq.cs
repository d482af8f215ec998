/*
 * Bundles a list of string parameters with a raw byte array. They are written as tag 0 and tag 1,
 * read back by the same tags, and printed by Display under their property names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// LBS代理请求(cmd=48, subcmd=2/3)
	/// </summary>
	public sealed class NavigationLbsReq : ProtocolStruct
	{
		#region Private Fields

		private List<string> _vsParam;
		/// <summary>
		/// Raw bytes carried as they are; the setter stores the caller's array reference directly,
		/// so later changes to that array show up in this object.
		/// </summary>
		private byte[] _vLBSKeyData;

		#endregion

		#region Constructors

		public NavigationLbsReq()
		{
		}

		#endregion

		#region Properties

		public List<string> vsParam
		{
			get { return this._vsParam; }
			set { this._vsParam = value; }
		}

		public byte[] vLBSKeyData
		{
			get { return this._vLBSKeyData; }
			set { this._vLBSKeyData = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vsParam, 0);
			_os.Write(this.vLBSKeyData, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vsParam = _is.Read(this.vsParam, 0, false);
			this.vLBSKeyData = _is.Read(this.vLBSKeyData, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vsParam,"vsParam");
			_ds.Display(this.vLBSKeyData,"vLBSKeyData");
		}

		#endregion
	}
}
