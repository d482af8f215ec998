/*
 * Response carrying the concept list as ConcInfo entries under tag 0. Encoding, decoding and
 * display each touch only that field. ReadFrom passes the current list in together with the tag
 * and then replaces vConcInfo with what the stream returns. The list is null before it is assigned
 * or decoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 概念列表返回
    /// </summary>
  public sealed class ConcBaseInfoRsp:ProtocolStruct
  {		
			public List<ConcInfo> vConcInfo{get;set;}

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write<ConcInfo>((ICollection<ConcInfo>) this.vConcInfo, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.vConcInfo = _is.Read<ConcInfo>(vConcInfo, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<ConcInfo>(this.vConcInfo, "vConcInfo");
			}
  }
}
