/*
 * One entry of a concept index series, holding lYmd as a long under tag 0 and fHotIndex as a float
 * under tag 1. A value written under one tag is read back only under that same tag, so WriteTo and
 * ReadFrom must keep the pairs matched. Display prints both fields by name in tag order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 概念指数信息
	/// </summary>
  public sealed class ConcIndexDesc :ProtocolStruct
  {
      public long lYmd { get; set; }
      public float fHotIndex { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.lYmd, 0);
				_os.Write(this.fHotIndex, 1);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.lYmd = _is.Read(this.lYmd, 0, false);
				this.fHotIndex = _is.Read(this.fHotIndex, 1, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.lYmd, "lYmd");
				_ds.Display(this.fHotIndex, "fHotIndex");
			}
  }
}
