/*
 * Holds a terminal's start and destination text, their two GUID strings and an integer request
 * type, and moves them through the protocol encoder and decoder. WriteTo sends all five fields
 * under tags 0 to 4 in declaration order, ReadFrom takes them back by those same tags, and Display
 * prints them in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 终端发起公交驾车导航查询请求(cmd=48, subcmd=49)
	/// </summary>
	public sealed class NaviTermBusOrDiveReq : ProtocolStruct
	{
		#region Private Fields

		private string _sStart = string.Empty;
		private string _sDest = string.Empty;
		private string _sGuidStart = string.Empty;
		private string _sGuidDest = string.Empty;
		/// <summary>
		/// Plain int with a default of 0; its allowed values are not checked here, so any integer
		/// is written as it stands.
		/// </summary>
		private int _iTermReqType;

		#endregion

		#region Constructors

		public NaviTermBusOrDiveReq()
		{
		}

		#endregion

		#region Properties

		public string sStart
		{
			get { return this._sStart; }
			set { this._sStart = value; }
		}

		public string sDest
		{
			get { return this._sDest; }
			set { this._sDest = value; }
		}

		public string sGuidStart
		{
			get { return this._sGuidStart; }
			set { this._sGuidStart = value; }
		}

		public string sGuidDest
		{
			get { return this._sGuidDest; }
			set { this._sGuidDest = value; }
		}

		public int iTermReqType
		{
			get { return this._iTermReqType; }
			set { this._iTermReqType = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The incoming stream is wrapped in a fresh ProtocolEncodeStream before writing. Each
			// tag must stay paired with the same tag in ReadFrom, because changing one side alone
			// leaves that field mismatched.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sStart, 0);
			_os.Write(this.sDest, 1);
			_os.Write(this.sGuidStart, 2);
			_os.Write(this.sGuidDest, 3);
			_os.Write(this.iTermReqType, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sStart = _is.Read(this.sStart, 0, false);
			this.sDest = _is.Read(this.sDest, 1, false);
			this.sGuidStart = _is.Read(this.sGuidStart, 2, false);
			this.sGuidDest = _is.Read(this.sGuidDest, 3, false);
			this.iTermReqType = _is.Read(this.iTermReqType, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sStart,"sStart");
			_ds.Display(this.sDest,"sDest");
			_ds.Display(this.sGuidStart,"sGuidStart");
			_ds.Display(this.sGuidDest,"sGuidDest");
			_ds.Display(this.iTermReqType,"iTermReqType");
		}

		#endregion
	}
}
