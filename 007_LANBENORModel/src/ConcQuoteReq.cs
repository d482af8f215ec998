/*
 * Request for a page of concept quotes: iStartxh under tag 0, iWantnum under tag 1 and vGuid under
 * tag 2. Unlike ConcIndexReq, it has no security code, so its tags start one lower than the
 * matching fields there.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 概念行情信息
	/// </summary>
  public sealed class ConcQuoteReq:ProtocolStruct
    {
        /// <summary>
        /// 开始序号
        /// </summary>
        public int iStartxh { get; set; }
        /// <summary>
        /// 需要数量
        /// </summary>
        public int iWantnum { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public byte[] vGuid { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.iStartxh, 0);
				_os.Write(this.iWantnum, 1);
				// vGuid has no initializer, so it stays null unless bytes are assigned before
				// WriteTo. ReadFrom reads the three fields back in the same tag order.
				_os.Write(this.vGuid, 2);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
					iStartxh = _is.Read(this.iStartxh, 0, false);
					iWantnum = _is.Read(this.iWantnum, 1, false);
					vGuid = _is.Read(vGuid, 2, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.iStartxh, "iStartxh");
				_ds.Display(this.iWantnum, "iWantnum");
				_ds.Display(this.vGuid, "vGuid");
			}
  }
}
