/*
 * Carries a single account number as a request: WriteTo sends it under tag 0, ReadFrom reads it
 * back from tag 0 and Display prints it by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UnusualPlateDetailReq : ProtocolStruct
    {
      private int _iAccountID;
      public UnusualPlateDetailReq()
      {
      }

      public int iAccountID
      {
        get
        {
          return _iAccountID;
        }
        set
        {
          _iAccountID = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        _os.Write(iAccountID, 0);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // Read gets the current value, tag 0 as used by WriteTo, and false; its result replaces
        // iAccountID.
        iAccountID = _is.Read(iAccountID, 0, false);
      }

      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iAccountID, "iAccountID");
      }
    }
}
