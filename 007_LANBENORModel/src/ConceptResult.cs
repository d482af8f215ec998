/*
 * Concept list result pairing an int iRet under tag 0 with a ConcInfo list under tag 1.
 * ConcBaseInfoRsp carries the same kind of list under tag 0 instead, so the bytes of one message
 * do not line up with the other's tags. The list is null until it is assigned or decoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 获取概念返回
	/// </summary>
  public sealed class ConceptResult:ProtocolStruct
  {
      public int iRet { get; set; }
      public List<ConcInfo> vtConcInfo{get;set;}

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.iRet, 0);
				_os.Write<ConcInfo>((ICollection<ConcInfo>) this.vtConcInfo, 1);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.iRet = _is.Read(this.iRet, 0, false);
				this.vtConcInfo = _is.Read<ConcInfo>(vtConcInfo, 1, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.iRet, "iRet");
				_ds.Display<ConcInfo>(this.vtConcInfo, "vtConcInfo");
			}
  }
}
