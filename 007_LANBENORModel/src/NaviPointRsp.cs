/*
 * Carries a point string and a list of NaviPoiList entries through the protocol stream. WriteTo
 * emits sPoint under tag 0 and vstPoint under tag 1, ReadFrom pulls them back by the same tags,
 * and Display writes both, with their names, into the given StringBuilder.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 地点返回码(cmd=49, subcmd=4)
	/// </summary>
	public sealed class NaviPointRsp : ProtocolStruct
	{
		#region Private Fields

		private string _sPoint = string.Empty;
		/// <summary>
		/// Null until it is assigned or read, while sPoint starts as string.Empty.
		/// </summary>
		private List<NaviPoiList> _vstPoint;

		#endregion

		#region Constructors

		public NaviPointRsp()
		{
		}

		#endregion

		#region Properties

		public string sPoint
		{
			get { return this._sPoint; }
			set { this._sPoint = value; }
		}

		public List<NaviPoiList> vstPoint
		{
			get { return this._vstPoint; }
			set { this._vstPoint = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sPoint, 0);
			_os.Write(this.vstPoint, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sPoint = _is.Read(this.sPoint, 0, false);
			this.vstPoint = _is.Read(this.vstPoint, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sPoint,"sPoint");
			_ds.Display(this.vstPoint,"vstPoint");
		}

		#endregion
	}
}
