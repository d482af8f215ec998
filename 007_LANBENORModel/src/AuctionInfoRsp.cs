/*
 * Pairs a return code and message with a date string and a map from string keys to IndexAution
 * values, encoded under tags 0 to 3. WriteTo, ReadFrom and Display walk the same four fields in
 * the same order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class AuctionInfoRsp : ProtocolStruct
	{
		private int _iRetCode;

		private string _sRetMsg = string.Empty;

		private string _sDate = string.Empty;

		/// <summary>
		/// Unlike the three scalar fields, the map has no initializer, so it is null until a setter
		/// or ReadFrom assigns it.
		/// </summary>
		private Dictionary<string, IndexAution> _mAution;

		public int iRetCode
		{
			get
			{
				return this._iRetCode;
			}
			set
			{
				this._iRetCode = value;
			}
		}

		public string sRetMsg
		{
			get
			{
				return this._sRetMsg;
			}
			set
			{
				this._sRetMsg = value;
			}
		}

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

		public Dictionary<string, IndexAution> mAution
		{
			get
			{
				return this._mAution;
			}
			set
			{
				this._mAution = value;
			}
		}

		public AuctionInfoRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.iRetCode, 0);
			os.Write(this.sRetMsg, 1);
			os.Write(this.sDate, 2);
			// The generic arguments select the map overload of Write. The same key and value types
			// are given to Read and Display, so all three calls agree on the entry types.
			os.Write<string, IndexAution>(this.mAution, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
			this.sDate = _is.Read(this.sDate, 2, false);
			this.mAution = _is.Read<string, IndexAution>(this.mAution, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _mapping = new ProtocolDisplayer(_os, _level);
			_mapping.Display(this.iRetCode, "iRetCode");
			_mapping.Display(this.sRetMsg, "sRetMsg");
			_mapping.Display(this.sDate, "sDate");
			_mapping.Display<string, IndexAution>(this.mAution, "mAution");
		}
	}
}
