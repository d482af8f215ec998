/*
 * Carries three int values, iFlatNum, iUpnum and iDownnum, under protocol tags 0, 1 and 2, which
 * WriteTo, ReadFrom and Display all walk in that order.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChangeStatField : ProtocolStruct
	{
		private int _iFlatNum;
		private int _iUpnum;
		private int _iDownnum;
		public int iFlatNum
		{
			get
			{
				return _iFlatNum;
			}
			set
			{
				_iFlatNum = value;
			}
		}

		public int iUpnum
		{
			get
			{
				return _iUpnum;
			}
			set
			{
				_iUpnum = value;
			}
		}

		public int iDownnum
		{
			get
			{
				return _iDownnum;
			}
			set
			{
				_iDownnum = value;
			}
		}

		/// <summary>
		/// The tag given here must match the one in ReadFrom, e.g. iDownnum is 2 in both;
		/// reordering the calls changes nothing, but changing a number does.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(iFlatNum, 0);
			protocolEncodeStream.Write(iUpnum, 1);
			protocolEncodeStream.Write(iDownnum, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the current value and islRequire false, and its result replaces the
			// property.
			iFlatNum = _is.Read(iFlatNum, 0, islRequire: false);
			iUpnum = _is.Read(iUpnum, 1, islRequire: false);
			iDownnum = _is.Read(iDownnum, 2, islRequire: false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iFlatNum, l.ej(1628072979));
			protocolDisplayer.Display(iUpnum, l.ej(1628072964));
			protocolDisplayer.Display(iDownnum, l.ej(1628073207));
		}
	}
}
