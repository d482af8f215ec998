/*
 * Carries one product code string through the protocol: it is written as tag 0, read back from tag
 * 0, and printed by Display as sProductCode.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 新手教学通知(cmd=1031, subcmd=8)
	/// </summary>
	public sealed class NewTrialMsg : ProtocolStruct
	{
		#region Private Fields

		/// <summary>
		/// Defaults to string.Empty rather than null; assigning null through the property replaces
		/// that default.
		/// </summary>
		private string _sProductCode = string.Empty;

		#endregion

		#region Constructors

		public NewTrialMsg()
		{
		}

		#endregion

		#region Properties

		public string sProductCode
		{
			get { return this._sProductCode; }
			set { this._sProductCode = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sProductCode, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed in, so a fresh instance supplies string.Empty to the
			// read.
			this.sProductCode = _is.Read(this.sProductCode, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sProductCode,"sProductCode");
		}

		#endregion
	}
}
