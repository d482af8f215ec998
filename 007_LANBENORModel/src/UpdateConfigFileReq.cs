/*
 * Wraps an UpdateConfigReq together with a list id and serializes them under tags 0 and 1.
 * ReadFrom reads the same tags, and Display prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  更新配置文件请求
    /// </summary>
    public sealed class UpdateConfigFileReq : ProtocolStruct
    {
      private UpdateConfigReq _stUpdateConfigReq = null;
      private int _iListId = 0;
      public UpdateConfigFileReq()
      {
      }

      public UpdateConfigReq stUpdateConfigReq
      {
        get
        {
          return _stUpdateConfigReq;
        }
        set
        {
          _stUpdateConfigReq = value;
        }
      }
      public int iListId
      {
        get
        {
          return _iListId;
        }
        set
        {
          _iListId = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        _os.Write((stUpdateConfigReq), 0);
        _os.Write(iListId, 1);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // Both reads pass true as the flag, where the other structs in this model pass false. The
        // nested request comes from Read<T> without a current value, so it replaces the property
        // outright.
        stUpdateConfigReq = _is.Read<UpdateConfigReq>(0, true);
        iListId = _is.Read(iListId, 1, true);
      }

      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(stUpdateConfigReq, "stUpdateConfigReq");
        _ds.Display(iListId, "iListId");
      }
    }
}
