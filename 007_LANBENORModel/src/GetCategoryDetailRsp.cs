/*
 * Response with two lists, IntelliPickStockEx entries under tag 0 and CategoryHotStockDesc entries
 * under tag 1. WriteTo and ReadFrom move them to and from the streams, and Display prints them.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetCategoryDetailRsp : ProtocolStruct
	{
		/// <summary>
		/// Both lists are null until they are assigned or decoded.
		/// </summary>
		private List<IntelliPickStockEx> _vtDaySec;
		private List<CategoryHotStockDesc> _vHotStock;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCategoryDetailRsp()
		{
		}


		public List<IntelliPickStockEx> vtDaySec
		{
			get { return _vtDaySec; }
			set { _vtDaySec = value; }
		}

		public List<CategoryHotStockDesc> vHotStock
		{
			get { return _vHotStock; }
			set { _vHotStock = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(vtDaySec, (0));
			_es.Write(vHotStock, (1));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each list read passes the current reference with its tag, 0 then 1, matching
			// WriteTo.
			vtDaySec = _is.Read(vtDaySec, (0), false);
			vHotStock = _is.Read(vHotStock, (1), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(vtDaySec,"vtDaySec");
			_ds.Display(vHotStock,"vHotStock");
		}
	}
}
