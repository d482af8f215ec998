/*
 * Quote snapshot for one concept, serialized as thirteen fields tagged 0 to 12. The fields are the
 * code and name, five prices, the latest volume and amount, a heat value, and the name and two
 * prices of the leading stock. ConcQuoteRsp carries a list of these. Each tag is written out as an
 * explicit number, so a new field needs an unused tag (13 or above) in all three methods rather
 * than shifting the existing ones.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 概念行情信息
	/// </summary>
  public sealed class ConcQuoteDesc: ProtocolStruct
    {
        /// <summary>
        /// 概念码
        /// </summary>
        public string sDtSecCode { get; set; }=string.Empty;
        /// <summary>
        /// 概念名称
        /// </summary>
        public string sConcName { get; set; } = string.Empty;
        /// <summary>
        /// 昨日收盘价
        /// </summary>
        public float fClose { get; set; }
        /// <summary>
        /// 开盘价
        /// </summary>
        public float fOpen { get; set; }
        /// <summary>
        /// 最高价
        /// </summary>
        public float fMax { get; set; }
        /// <summary>
        /// 最低价
        /// </summary>
        public float fMin { get; set; }
        /// <summary>
        /// 最新价
        /// </summary>
        public float fNow { get; set; }
        /// <summary>
        /// 最新成交量
        /// </summary>
        public long lNowVolume { get; set; }
        /// <summary>
        /// 最新成交金额
        /// </summary>
        public float fAmout { get; set; }
        /// <summary>
        /// 概念热度
        /// </summary>
        public float fHot { get; set; }
        /// <summary>
        /// 领涨股名称
        /// </summary>
        public string sHeadName { get; set; }= string.Empty;
        /// <summary>
        /// 领涨个股当前价
        /// </summary>
        public float fHeadNow { get; set; }
        /// <summary>
        /// 领涨个股昨收价
        /// </summary>
        public float fHeadClose { get; set; }
			/// <summary>
			/// Tag 7 is the only long. Every other numeric field, fAmout included, is a float,
			/// which holds about seven significant digits. For example, a turnover of 123456789 is
			/// stored as 123456792.
			/// </summary>
			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.sDtSecCode, 0);
				_os.Write(this.sConcName, 1);
				_os.Write(this.fClose, 2);
				_os.Write(this.fOpen, 3);
				_os.Write(this.fMax, 4);
				_os.Write(this.fMin, 5);
				_os.Write(this.fNow, 6);
				_os.Write(this.lNowVolume, 7);
				_os.Write(this.fAmout, 8);
				_os.Write(this.fHot, 9);
				_os.Write(this.sHeadName, 10);
				_os.Write(this.fHeadNow, 11);
				_os.Write(this.fHeadClose, 12);
			}

			/// <summary>
			/// Each field is read back under the tag it was written with, and its current value is
			/// passed in alongside. Before this runs, the strings hold their empty defaults and the
			/// numbers hold 0.
			/// </summary>
			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
				this.sConcName = _is.Read(this.sConcName, 1, false);
			    this.fClose = _is.Read(this.fClose, 2, false);
				this.fOpen = _is.Read(this.fOpen, 3, false);
				this.fMax = _is.Read(this.fMax, 4, false);
				this.fMin = _is.Read(this.fMin, 5, false);
				this.fNow = _is.Read(this.fNow, 6, false);
				this.lNowVolume = _is.Read(this.lNowVolume, 7, false);
				this.fAmout = _is.Read(this.fAmout, 8, false);
				this.fHot = _is.Read(this.fHot, 9, false);
				this.sHeadName = _is.Read(this.sHeadName, 10, false);
				this.fHeadNow = _is.Read(this.fHeadNow, 11, false);
				this.fHeadClose = _is.Read(this.fHeadClose, 12, false);
			}

			/// <summary>
			/// The labels are literal copies of the property names. Renaming a property without
			/// renaming its label leaves the dump out of step with the code.
			/// </summary>
			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.sDtSecCode, "sDtSecCode");
				_ds.Display(this.sConcName, "sConcName");
				_ds.Display(this.fClose, "fClose");
				_ds.Display(this.fOpen, "fOpen");
				_ds.Display(this.fMax, "fMax");
				_ds.Display(this.fMin, "fMin");
				_ds.Display(this.fNow, "fNow");
				_ds.Display(this.lNowVolume, "lNowVolume");
				_ds.Display(this.fAmout, "fAmout");
				_ds.Display(this.fHot, "fHot");
				_ds.Display(this.sHeadName, "sHeadName");
				_ds.Display(this.fHeadNow, "fHeadNow");
				_ds.Display(this.fHeadClose, "fHeadClose");
			}
  }
}
