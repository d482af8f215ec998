/*
 * Defines the wire structs for a tick-data request and response about one security code, plus a
 * TransDesc record describing a single trade. Trans2TickReq carries the code, a start time, an end
 * time and a count. Trans2TickRsp returns the code with a list of L2TickDesc entries. Each class
 * writes its properties under fixed tags in WriteTo, reads the same tags in ReadFrom and prints
 * them by name in Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class Trans2TickReq : ProtocolStruct
	{
		public Trans2TickReq()
		{
			qaf = string.Empty;
			qag = 0;
			qah = 0;
			qai = 0;
		}

		private string qaf;
		public string sDtSecCode
		{
			get { return qaf; }
			set { qaf = value; }
		}
		/// <summary>
		/// iStartTime, iEndTime and iCount are sent as given and all default to zero. Nothing here
		/// checks that start comes before end or that the count is positive.
		/// </summary>
		private int qag;
		public int iStartTime
		{
			get { return qag; }
			set { qag = value; }
		}
		private int qah;
		public int iEndTime
		{
			get { return qah; }
			set { qah = value; }
		}
		private int qai;
		public int iCount
		{
			get { return qai; }
			set { qai = value; }
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			_os.Write(iStartTime, 1);
			_os.Write(iEndTime, 2);
			_os.Write(iCount, 3);
		}

		/// <summary>
		/// Reads tags 0 to 3 in the same order WriteTo writes them, replacing each property with
		/// the decoded value.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			iStartTime = _is.Read(iStartTime, 1, false);
			iEndTime = _is.Read(iEndTime, 2, false);
			iCount = _is.Read(iCount, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iStartTime, "iStartTime");
			_ds.Display(iEndTime, "iEndTime");
			_ds.Display(iCount, "iCount");
		}
	}

	public sealed class Trans2TickRsp : ProtocolStruct
	{
		public Trans2TickRsp()
		{
			qaj = string.Empty;
			// vL2TickDesc starts null, so a response whose list was never set or decoded must be
			// null-checked before use.
			qak = null;
		}

		private string qaj;
		public string sDtSecCode
		{
			get { return qaj; }
			set { qaj = value; }
		}
		private List<L2TickDesc> qak;
		public List<L2TickDesc> vL2TickDesc
		{
			get { return qak; }
			set { qak = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			_os.Write(vL2TickDesc, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			vL2TickDesc = _is.Read(vL2TickDesc, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(vL2TickDesc, "vL2TickDesc");
		}
	}

		/// <summary>
		/// Holds one trade with mixed widths: price and money are float, quantity is long and the
		/// other six fields are int. Each is written and read through the stream overload for its
		/// type.
		/// </summary>
		public sealed class TransDesc : ProtocolStruct
	{
		public TransDesc()
		{
			qal = 0;
			qam = 0;
			qan = 0;
			qao = 0f;
			qap = 0;
			qaq = 0f;
			qar = 0;
			qas = 0;
			qat = 0;
		}

		private int qal;
		public int iTradeRef
		{
			get { return qal; }
			set { qal = value; }
		}
		private int qam;
		public int iTradeChannel
		{
			get { return qam; }
			set { qam = value; }
		}
		private int qan;
		public int iTradeTime
		{
			get { return qan; }
			set { qan = value; }
		}
		/// <summary>
		/// A float keeps about seven significant digits, so fTradePrice and fTradeMoney can round.
		/// For example, a money value of 12345678.9 is stored as 12345679.
		/// </summary>
		private float qao;
		public float fTradePrice
		{
			get { return qao; }
			set { qao = value; }
		}
		/// <summary>
		/// lTradeQty is the only long, so its Write and Read calls bind to the long overloads.
		/// Changing the field's type changes which overload handles tag 4.
		/// </summary>
		private long qap;
		public long lTradeQty
		{
			get { return qap; }
			set { qap = value; }
		}
		private float qaq;
		public float fTradeMoney
		{
			get { return qaq; }
			set { qaq = value; }
		}
		private int qar;
		public int iTradeSide
		{
			get { return qar; }
			set { qar = value; }
		}
		private int qas;
		public int iTradeBuyNo
		{
			get { return qas; }
			set { qas = value; }
		}
		private int qat;
		public int iTradeSellNo
		{
			get { return qat; }
			set { qat = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iTradeRef, 0);
			_os.Write(iTradeChannel, 1);
			_os.Write(iTradeTime, 2);
			_os.Write(fTradePrice, 3);
			_os.Write(lTradeQty, 4);
			_os.Write(fTradeMoney, 5);
			_os.Write(iTradeSide, 6);
			_os.Write(iTradeBuyNo, 7);
			_os.Write(iTradeSellNo, 8);
		}

		/// <summary>
		/// Reads tags 0 to 8 in order, matching WriteTo one for one.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iTradeRef = _is.Read(iTradeRef, 0, false);
			iTradeChannel = _is.Read(iTradeChannel, 1, false);
			iTradeTime = _is.Read(iTradeTime, 2, false);
			fTradePrice = _is.Read(fTradePrice, 3, false);
			lTradeQty = _is.Read(lTradeQty, 4, false);
			fTradeMoney = _is.Read(fTradeMoney, 5, false);
			iTradeSide = _is.Read(iTradeSide, 6, false);
			iTradeBuyNo = _is.Read(iTradeBuyNo, 7, false);
			iTradeSellNo = _is.Read(iTradeSellNo, 8, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTradeRef, "iTradeRef");
			_ds.Display(iTradeChannel, "iTradeChannel");
			_ds.Display(iTradeTime, "iTradeTime");
			_ds.Display(fTradePrice, "fTradePrice");
			_ds.Display(lTradeQty, "lTradeQty");
			_ds.Display(fTradeMoney, "fTradeMoney");
			_ds.Display(iTradeSide, "iTradeSide");
			_ds.Display(iTradeBuyNo, "iTradeBuyNo");
			_ds.Display(iTradeSellNo, "iTradeSellNo");
		}
	}
}
