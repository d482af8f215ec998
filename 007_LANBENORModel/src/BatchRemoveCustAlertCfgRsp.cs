/*
 * Response to a batch removal: a list of security codes at tag 0 and an int return code at tag 1.
 * WriteTo and ReadFrom both use that order, and Display prints both values.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BatchRemoveCustAlertCfgRsp:ProtocolStruct
    {
         public List<string> vDtSecCode
        {
            get {return _vDtSecCode;}
            set { _vDtSecCode = value;}
        }
         public int iRetCode
        {
            get {return _iRetCode;}
            set { _iRetCode = value;}
        }
                 public BatchRemoveCustAlertCfgRsp()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vDtSecCode, 0);
            _os.Write(iRetCode, 1);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDtSecCode = _is.Read<string>(vDtSecCode, 0, false);
            // iRetCode is read as a plain int. This class gives no meaning to its values, and a
            // new instance holds 0 until it is read.
            iRetCode =  _is.Read(iRetCode, 1, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vDtSecCode, "vDtSecCode");
            _ds.Display(iRetCode, "iRetCode");
            }
         #region Key
                  /// <summary>
                  /// The list starts null until ReadFrom or the setter assigns it.
                  /// </summary>
                  private List<string> _vDtSecCode ;
         private int _iRetCode ;
                 #endregion  
    }
}
