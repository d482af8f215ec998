/*
 * Carries a navigation reply made of a sub-command number, an address, raw navigation bytes, a
 * traffic flag, integer coordinates, a city and a list of string parameters. WriteTo writes the
 * eight fields under tags 0 to 7 in declaration order, ReadFrom reads them back in that order by
 * the same tags, and Display prints each field with its name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 导航消息处理返回(cmd=49, subcmd1=0)
	/// </summary>
	public sealed class NavigationRsp : ProtocolStruct
	{
		#region Private Fields

		private int _iSubCmd;
		private string _sAddr = string.Empty;
		private byte[] _vNaviData;
		/// <summary>
		/// Defaults to true, unlike the other value fields, which start at 0. A new instance that
		/// never assigns it still writes true under tag 3.
		/// </summary>
		private bool _bTraffic = true;
		private int _lon;
		/// <summary>
		/// lon and lat are plain ints. No scaling or range is applied here, so they are encoded
		/// exactly as stored.
		/// </summary>
		private int _lat;
		private string _sCity = string.Empty;
		private List<string> _vsParam;

		#endregion

		#region Constructors

		public NavigationRsp()
		{
		}

		#endregion

		#region Properties

		public int iSubCmd
		{
			get { return this._iSubCmd; }
			set { this._iSubCmd = value; }
		}

		public string sAddr
		{
			get { return this._sAddr; }
			set { this._sAddr = value; }
		}

		public byte[] vNaviData
		{
			get { return this._vNaviData; }
			set { this._vNaviData = value; }
		}

		public bool bTraffic
		{
			get { return this._bTraffic; }
			set { this._bTraffic = value; }
		}

		public int lon
		{
			get { return this._lon; }
			set { this._lon = value; }
		}

		public int lat
		{
			get { return this._lat; }
			set { this._lat = value; }
		}

		public string sCity
		{
			get { return this._sCity; }
			set { this._sCity = value; }
		}

		public List<string> vsParam
		{
			get { return this._vsParam; }
			set { this._vsParam = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iSubCmd, 0);
			_os.Write(this.sAddr, 1);
			_os.Write(this.vNaviData, 2);
			_os.Write(this.bTraffic, 3);
			_os.Write(this.lon, 4);
			_os.Write(this.lat, 5);
			_os.Write(this.sCity, 6);
			_os.Write(this.vsParam, 7);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
			this.sAddr = _is.Read(this.sAddr, 1, false);
			this.vNaviData = _is.Read(this.vNaviData, 2, false);
			// The bool is boxed to object and the result is cast back. The decoder must therefore
			// return a boxed bool here, or the cast throws InvalidCastException.
			this.bTraffic = (bool)_is.Read((object)this.bTraffic, 3, false);
			this.lon = _is.Read(this.lon, 4, false);
			this.lat = _is.Read(this.lat, 5, false);
			this.sCity = _is.Read(this.sCity, 6, false);
			this.vsParam = _is.Read(this.vsParam, 7, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iSubCmd,"iSubCmd");
			_ds.Display(this.sAddr,"sAddr");
			_ds.Display(this.vNaviData,"vNaviData");
			_ds.Display(this.bTraffic,"bTraffic");
			_ds.Display(this.lon,"lon");
			_ds.Display(this.lat,"lat");
			_ds.Display(this.sCity,"sCity");
			_ds.Display(this.vsParam,"vsParam");
		}

		#endregion
	}
}
