/*
 * Reports a de-duplication result as two integer codes plus a list of similar items, each a full
 * NewsDeDupingReq. The three fields are written as tags 0 to 2, read back by the same tags and
 * printed by Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// CGI接口返回结果(cmd=62, subcmd=9)
	/// </summary>
	public sealed class NewsDeDupingStatus : ProtocolStruct
	{
		#region Private Fields

		private int _iRet;
		private int _eResult;
		/// <summary>
		/// Null on a new instance. Its element type is NewsDeDupingReq, so changing that class's
		/// fields or tags also changes what this list carries.
		/// </summary>
		private List<NewsDeDupingReq> _vSimNews;

		#endregion

		#region Constructors

		public NewsDeDupingStatus()
		{
		}

		#endregion

		#region Properties

		public int iRet
		{
			get { return this._iRet; }
			set { this._iRet = value; }
		}

		public int eResult
		{
			get { return this._eResult; }
			set { this._eResult = value; }
		}

		public List<NewsDeDupingReq> vSimNews
		{
			get { return this._vSimNews; }
			set { this._vSimNews = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRet, 0);
			_os.Write(this.eResult, 1);
			_os.Write(this.vSimNews, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, false);
			this.eResult = _is.Read(this.eResult, 1, false);
			this.vSimNews = _is.Read(this.vSimNews, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRet,"iRet");
			_ds.Display(this.eResult,"eResult");
			_ds.Display(this.vSimNews,"vSimNews");
		}

		#endregion
	}
}
