/*
 * Wraps a single string, sDate, that is written and read under tag 0 and printed under its own
 * name.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class AuctionInfoReq : ProtocolStruct
	{
		/// <summary>
		/// Starts empty, so an instance built with the default constructor holds an empty string
		/// rather than null.
		/// </summary>
		private string _sDate = string.Empty;

		public string sDate
		{
			get
			{
				return this._sDate;
			}
			set
			{
				this._sDate = value;
			}
		}

		public AuctionInfoReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			(new ProtocolEncodeStream(es)).Write(this.sDate, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDate = _is.Read(this.sDate, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			(new ProtocolDisplayer(_os, _level)).Display(this.sDate, "sDate");
		}
	}
}
