/*
 * Wraps a single GUID string for encoding: WriteTo sends it as tag 0, ReadFrom restores it from
 * tag 0, and Display prints it under the name sGuid.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 请求地点(cmd=48, subcmd=4)
	/// </summary>
	public sealed class NavigationPointReq : ProtocolStruct
	{
		#region Private Fields

		/// <summary>
		/// Starts as string.Empty, so a freshly built request hands the encoder a non-null string
		/// unless a caller assigns null.
		/// </summary>
		private string _sGuid = string.Empty;

		#endregion

		#region Constructors

		public NavigationPointReq()
		{
		}

		#endregion

		#region Properties

		public string sGuid
		{
			get { return this._sGuid; }
			set { this._sGuid = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sGuid, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sGuid = _is.Read(this.sGuid, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sGuid,"sGuid");
		}

		#endregion
	}
}
