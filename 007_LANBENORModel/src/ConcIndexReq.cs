/*
 * Request for a concept index trend, encoded as sDtSecCode under tag 0, iStartxh under tag 1,
 * iWantnum under tag 2 and vGuid under tag 3. All three methods visit the fields in that tag
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 概念指数走势
    /// </summary>
  public sealed class ConcIndexReq:ProtocolStruct
  {
      public string sDtSecCode { get; set; } = string.Empty;
      public int iStartxh { get; set; }
      public int iWantnum { get; set; }
      public byte[] vGuid { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
			    ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
 		        _os.Write(this.sDtSecCode, 0);
	            _os.Write(this.iStartxh, 1);
	            _os.Write(this.iWantnum, 2);
	            // vGuid has no initializer, so it is null unless a caller assigns bytes. By
	            // contrast, sDtSecCode starts as an empty string. This code puts no limit on the
	            // length of the byte array.
	            _os.Write(this.vGuid, 3);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
			    this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
		        this.iStartxh = _is.Read(this.iStartxh, 1, false);
		        this.iWantnum = _is.Read(this.iWantnum, 2, false);
		        this.vGuid = _is.Read(vGuid, 3, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
			    ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
		        _ds.Display(this.sDtSecCode, "sDtSecCode");
		        _ds.Display(this.iStartxh, "iStartxh");
		        _ds.Display(this.iWantnum, "iWantnum");
		        _ds.Display(this.vGuid, "vGuid");
			}
    }
}
