/*
 * Groups user info, a list of BeaconStatData entries and a one-byte version into one message.
 * WriteTo and ReadFrom use tags 0 to 2, and the version defaults to 1.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 设备埋点统计信息
    /// </summary>
    public sealed class BeaconStat:ProtocolStruct
    {
         public UserInfo stUserInfo
        {
            get {return _stUserInfo;}
            set { _stUserInfo = value;}
        }
         public List<BeaconStatData> vBeaconStatData
        {
            get {return _vBeaconStatData;}
            set { _vBeaconStatData = value;}
        }
         public byte cVersion
        {
            get {return _cVersion;}
            set { _cVersion = value;}
        }
                 public BeaconStat()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(vBeaconStatData, 1);
            _os.Write(cVersion, 2);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            vBeaconStatData = _is.Read<BeaconStatData>(vBeaconStatData, 1, false);
            // The byte is widened to short for the read and cast back to byte, which keeps only
            // the low 8 bits: a decoded 300 would become 44. The write side passes the byte
            // directly.
            cVersion =  (byte) _is.Read((short)cVersion, 2, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(vBeaconStatData, "vBeaconStatData");
            _ds.Display(cVersion, "cVersion");
            }
         #region Key
                  private UserInfo _stUserInfo;
         private List<BeaconStatData> _vBeaconStatData ;
         /// <summary>
         /// Defaults to 1, so a new instance written without setting cVersion sends 1, and ReadFrom
         /// passes 1 in as the current value.
         /// </summary>
         private byte _cVersion  = 1;
                 #endregion  
    }
}
