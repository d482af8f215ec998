/*
 * Concept descriptor holding three strings: sDtSecCode under tag 0, sCHNShortName under tag 1 and
 * sConcDesc under tag 2. Other messages nest it: ConcBaseInfoRsp and ConceptResult carry lists of
 * it, and ConcStockListReq carries a single one. Every string starts empty, so a new instance has
 * no null fields to encode. The three methods keep the fields in tag order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 概念信息结构
	/// </summary>
  public sealed class ConcInfo:ProtocolStruct
  {
      public string sDtSecCode { get; set; } = string.Empty;
      public string sCHNShortName { get; set; } = string.Empty;
      public string sConcDesc { get; set; } = string.Empty;

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.sDtSecCode, 0);
				_os.Write(this.sCHNShortName, 1);
				_os.Write(this.sConcDesc, 2);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
				this.sCHNShortName = _is.Read(this.sCHNShortName, 1, false);
				this.sConcDesc = _is.Read(this.sConcDesc, 2, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.sDtSecCode, "sDtSecCode");
				_ds.Display(this.sCHNShortName, "sCHNShortName");
				_ds.Display(this.sConcDesc, "sConcDesc");
			}
  }
}
