/*
 * Holds three values and moves them to and from the protocol streams. WriteTo emits iReturnCode,
 * sSign and iStatus under tags 0, 1 and 2. ReadFrom fills the same properties from those tags, and
 * Display prints them by name.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetAliPaySignRsp : ProtocolStruct
	{
		private int _iReturnCode;
		/// <summary>
		/// Starts as string.Empty, so a new instance has a non-null sSign unless the setter assigns
		/// null.
		/// </summary>
		private string _sSign = string.Empty;
		private int _iStatus;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAliPaySignRsp()
		{
		}


		public int iReturnCode
		{
			get { return _iReturnCode; }
			set { _iReturnCode = value; }
		}

		public string sSign
		{
			get { return _sSign; }
			set { _sSign = value; }
		}

		public int iStatus
		{
			get { return _iStatus; }
			set { _iStatus = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(iReturnCode, (0));
			_es.Write(sSign, (1));
			_es.Write(iStatus, (2));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes in the property's current value along with the tag WriteTo used for
			// it. The tags must stay paired, or decoded values land in the wrong properties.
			iReturnCode = _is.Read(iReturnCode, (0), false);
			sSign = _is.Read(sSign, (1), false);
			iStatus = _is.Read(iStatus, (2), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(iReturnCode,"iReturnCode");
			_ds.Display(sSign,"sSign");
			_ds.Display(iStatus,"iStatus");
		}
	}
}
