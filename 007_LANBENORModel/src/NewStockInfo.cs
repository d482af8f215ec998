/*
 * Holds two integers and a day string and serializes them in order as tags 0, 1 and 2. ReadFrom
 * reads them back by the same tags, and Display prints them under their names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	///  新股提醒信息(cmd=153, subcmd=41)
	/// </summary>
	public sealed class NewStockInfo : ProtocolStruct
	{
		#region Private Fields

		private int _iNumber;
		/// <summary>
		/// Kept as text, so whatever format the sender uses passes through unchanged; nothing here
		/// parses or checks it.
		/// </summary>
		private string _sDay = string.Empty;
		private int _iLotResNum;

		#endregion

		#region Constructors

		public NewStockInfo()
		{
		}

		#endregion

		#region Properties

		public int iNumber
		{
			get { return this._iNumber; }
			set { this._iNumber = value; }
		}

		public string sDay
		{
			get { return this._sDay; }
			set { this._sDay = value; }
		}

		public int iLotResNum
		{
			get { return this._iLotResNum; }
			set { this._iLotResNum = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iNumber, 0);
			_os.Write(this.sDay, 1);
			_os.Write(this.iLotResNum, 2);
		}

		/// <summary>
		/// Each read passes the field's current value, which on a fresh instance is 0 for the ints
		/// and string.Empty for sDay.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iNumber = _is.Read(this.iNumber, 0, false);
			this.sDay = _is.Read(this.sDay, 1, false);
			this.iLotResNum = _is.Read(this.iLotResNum, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iNumber,"iNumber");
			_ds.Display(this.sDay,"sDay");
			_ds.Display(this.iLotResNum,"iLotResNum");
		}

		#endregion
	}
}
