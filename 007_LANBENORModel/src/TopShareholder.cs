/*
 * Describes one entry as four strings and one integer change code, all starting empty or zero.
 * WriteTo encodes the name, ratio, change code, detail and code string at tags 0 through 4 in that
 * order. ReadFrom decodes the same tags, and Display passes each field to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopShareholder : ProtocolStruct
	{
		private string _sName = string.Empty;
		/// <summary>
		/// The ratio is kept as a string, so any arithmetic on it needs the caller to parse it
		/// first.
		/// </summary>
		private string _sRatio = string.Empty;
		/// <summary>
		/// The change code is a plain int, with no range check either when it is set or when it is
		/// read.
		/// </summary>
		private int _eShareholderChange = 0;
		private string _sChangeDetail = string.Empty;
		private string _sUniCode = string.Empty;
		public string sName
		{
			get
			{
				return this._sName;
			}
			set
			{
				this._sName = value;
			}
		}
		public string sRatio
		{
			get
			{
				return this._sRatio;
			}
			set
			{
				this._sRatio = value;
			}
		}
		public int eShareholderChange
		{
			get
			{
				return this._eShareholderChange;
			}
			set
			{
				this._eShareholderChange = value;
			}
		}
		public string sChangeDetail
		{
			get
			{
				return this._sChangeDetail;
			}
			set
			{
				this._sChangeDetail = value;
			}
		}
		public string sUniCode
		{
			get
			{
				return this._sUniCode;
			}
			set
			{
				this._sUniCode = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sName, 0);
			_os.Write(this.sRatio, 1);
			_os.Write(this.eShareholderChange, 2);
			_os.Write(this.sChangeDetail, 3);
			_os.Write(this.sUniCode, 4);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.sRatio = _is.Read(this.sRatio, 1, false);
			// Tag 2 carries the integer code between the string fields, so reordering these reads
			// without the same change in WriteTo would mismatch the types.
			this.eShareholderChange = _is.Read(this.eShareholderChange, 2, false);
			this.sChangeDetail = _is.Read(this.sChangeDetail, 3, false);
			this.sUniCode = _is.Read(this.sUniCode, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sName, l.ej(1628063546));
			_ds.Display(this.sRatio, l.ej(1628053911));
			_ds.Display(this.eShareholderChange, l.ej(1628053898));
			_ds.Display(this.sChangeDetail, l.ej(1628053617));
			_ds.Display(this.sUniCode, l.ej(1628053597));
		}
	}
}
