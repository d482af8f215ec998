/*
 * A one-field message holding the int flag iForceBind at tag 0. It follows the same WriteTo,
 * ReadFrom and Display pattern as the other protocol structs.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 密码模块参数配置
    /// </summary>
    public sealed class BindPhoneSwitch:ProtocolStruct
    {
         public int iForceBind
        {
            get {return _iForceBind;}
            set { _iForceBind = value;}
        }
                 public BindPhoneSwitch()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iForceBind, 0);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iForceBind =  _is.Read(iForceBind, 0, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iForceBind, "iForceBind");
            }
         #region Key
                  /// <summary>
                  /// No initializer, so a new instance holds 0.
                  /// </summary>
                  private int _iForceBind ;
                 #endregion  
    }
}
