/*
 * Describes one configuration change and serializes it under tags 0 to 4: a long id, an int
 * category, a reason, the new content and the last modifier. The id goes through the UInt32 write
 * and read calls, while the other four use the plain overloads. ReadFrom follows the same tag
 * order as WriteTo, and Display prints all five by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  配置修改请求，数字类型用字符串表示
    /// </summary>
    public sealed class UpdateConfigReq : ProtocolStruct
    {
      private long _iConfigId = 0;
      private int _iConfigCategory = 0;
      private string _sReason = string.Empty;
      private string _sConfigContent = string.Empty;
      private string _sLastModifyPerson = string.Empty;
      public UpdateConfigReq()
      {
      }

      /// <summary>
      /// Stored as long, yet carried by the UInt32 calls in WriteTo and ReadFrom, so both methods
      /// must keep using that pair at tag 0.
      /// </summary>
      public long iConfigId
      {
        get
        {
          return _iConfigId;
        }
        set
        {
          _iConfigId = value;
        }
      }
      public int iConfigCategory
      {
        get
        {
          return _iConfigCategory;
        }
        set
        {
          _iConfigCategory = value;
        }
      }
      public string sReason
      {
        get
        {
          return _sReason;
        }
        set
        {
          _sReason = value;
        }
      }
      public string sConfigContent
      {
        get
        {
          return _sConfigContent;
        }
        set
        {
          _sConfigContent = value;
        }
      }
      public string sLastModifyPerson
      {
        get
        {
          return _sLastModifyPerson;
        }
        set
        {
          _sLastModifyPerson = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        // Only tag 0 goes through WriteUInt32, matched by ReadUInt32 in ReadFrom; the remaining
        // fields use plain Write at tags 1 to 4.
        _os.WriteUInt32(iConfigId, 0);
        _os.Write(iConfigCategory, 1);
        _os.Write(sReason, 2);
        _os.Write(sConfigContent, 3);
        _os.Write(sLastModifyPerson, 4);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // ReadUInt32 receives the current id, tag 0 and false, and its result is stored back into
        // the long property.
        iConfigId = _is.ReadUInt32(iConfigId, 0, false);
        iConfigCategory = _is.Read(iConfigCategory, 1, false);
        sReason = _is.Read(sReason, 2, false);
        sConfigContent = _is.Read(sConfigContent, 3, false);
        sLastModifyPerson = _is.Read(sLastModifyPerson, 4, false);
      }

      /// <summary>
      /// Labels are literal strings in the same order as the tags, so a property rename needs them
      /// edited by hand.
      /// </summary>
      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iConfigId, "iConfigId");
        _ds.Display(iConfigCategory, "iConfigCategory");
        _ds.Display(sReason, "sReason");
        _ds.Display(sConfigContent, "sConfigContent");
        _ds.Display(sLastModifyPerson, "sLastModifyPerson");
      }
    }
}
