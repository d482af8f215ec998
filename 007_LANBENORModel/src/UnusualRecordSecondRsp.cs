/*
 * Replies to a change-record query with a return code, a message and a list of UnusualRecord
 * entries. They are written under tags 0, 1 and 2 and read back under the same tags, and Display
 * prints the three by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 异动记录回复 新版本
    /// </summary>
    public sealed class UnusualRecordSecondRsp : ProtocolStruct
    {
      private int _iRetCode = 0;
      private string _sRetMsg = string.Empty;
      /// <summary>
      /// Starts as null and nothing here creates the list, so callers reading vRecord before
      /// ReadFrom or a setter get null.
      /// </summary>
      private List<UnusualRecord> _vRecord = null;
      public UnusualRecordSecondRsp()
      {
      }

      public int iRetCode
      {
        get
        {
          return _iRetCode;
        }
        set
        {
          _iRetCode = value;
        }
      }
      public string sRetMsg
      {
        get
        {
          return _sRetMsg;
        }
        set
        {
          _sRetMsg = value;
        }
      }

        public List<UnusualRecord> vRecord
      {
        get
        {
          return _vRecord;
        }
        set
        {
          _vRecord = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        _os.Write(iRetCode, 0);
        _os.Write(sRetMsg, 1);
        _os.Write(vRecord, 2);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // Read gets the current value, the tag WriteTo used and false; each result replaces its
        // property, in the same order as WriteTo.
        iRetCode = _is.Read(iRetCode, 0, false);
        sRetMsg = _is.Read(sRetMsg, 1, false);
        vRecord = _is.Read(vRecord, 2, false);
      }

      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iRetCode, "iRetCode");
        _ds.Display(sRetMsg, "sRetMsg");
        _ds.Display(vRecord, "vRecord");
      }
    }
}
