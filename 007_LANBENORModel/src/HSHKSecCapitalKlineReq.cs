/*
 * Request carrying a code, an integer offset and a count at tags 0, 2 and 3, leaving tag 1 unused.
 * The same tag numbers appear in WriteTo and ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 个股变量Kline请求
	/// </summary>
	public sealed class HSHKSecCapitalKlineReq : ProtocolStruct
	{
		private string _sSecCode = string.Empty;
		public string sSecCode
		{
			get { return _sSecCode;}
			set { _sSecCode = value;}
		}
		private int _iOfferSet = 0;
		public int iOfferSet
		{
			get { return _iOfferSet;}
			set { _iOfferSet = value;}
		}
		/// <summary>
		/// Defaults to 30, while iOfferSet defaults to 0, so a request built without setting either
		/// is encoded as offset 0 and count 30.
		/// </summary>
		private int _iNumber = 30;
		public int iNumber
		{
			get { return _iNumber; }
			set { _iNumber = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(sSecCode, 0);
			os.Write(iOfferSet, 2);
			os.Write(iNumber, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes false and the field's current value, for example 30 for iNumber on
			// a fresh instance.
			sSecCode = _is.Read(sSecCode, 0, false);
			iOfferSet = _is.Read(iOfferSet, 2, false);
			iNumber = _is.Read(iNumber, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(iOfferSet, "iOfferSet");
			_ds.Display(iNumber, "iNumber");
		}
	}
}
