/*
 * Wraps a list of UnusualPlateDetailInfo records as a reply. The whole list is written under tag
 * 0, read back from tag 0 and shown under its property name; each element carries its own tagged
 * fields.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UnusualPlateDetailRsp : ProtocolStruct
    {
      private List<UnusualPlateDetailInfo> _vUnusualPlateDetailInfo;
      public UnusualPlateDetailRsp()
      {
      }

      public List<UnusualPlateDetailInfo> vUnusualPlateDetailInfo
      {
        get
        {
          return _vUnusualPlateDetailInfo;
        }
        set
        {
          _vUnusualPlateDetailInfo = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        _os.Write(vUnusualPlateDetailInfo, 0);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // Assigns the backing field directly, which has the same effect as the property setter
        // because that setter only stores the value.
        _vUnusualPlateDetailInfo = _is.Read(vUnusualPlateDetailInfo, 0, false);
      }

      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(vUnusualPlateDetailInfo, "vUnusualPlateDetailInfo");
      }
    }
}
