/*
 * One statistics entry: a time value, two int codes, a string payload and an int-to-int map.
 * WriteTo and ReadFrom use tags 0 to 4 in the same order. BeaconStat carries a list of these at
 * its tag 1.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 设备埋点统计信息
    /// </summary>
    public sealed class BeaconStatData:ProtocolStruct
    {
         public long iTime
        {
            get {return _iTime;}
            set { _iTime = value;}
        }
         public int eType
        {
            get {return _eType;}
            set { _eType = value;}
        }
         public string sData
        {
            get {return _sData;}
            set { _sData = value;}
        }
         public Dictionary<int,int> mNumberData
        {
            get {return _mNumberData;}
            set { _mNumberData = value;}
        }
         public int eFunc
        {
            get {return _eFunc;}
            set { _eFunc = value;}
        }
                 public BeaconStatData()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // iTime is a long, but it goes out through WriteUInt32 and comes back through
            // ReadUInt32, so the two calls must stay paired.
            _os.WriteUInt32(iTime, 0);
            _os.Write(eType, 1);
            _os.Write(sData, 2);
            _os.Write(mNumberData, 3);
            _os.Write(eFunc, 4);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTime =  _is.ReadUInt32(iTime, 0, false);
            eType =  _is.Read(eType, 1, false);
            sData =  _is.Read(sData, 2, false);
            // Read<int,int> matches the Dictionary<int,int> written at tag 3. The old map, null on
            // a fresh instance, is passed in as the current value.
            mNumberData = _is.Read<int,int>(mNumberData, 3, false);
            eFunc =  _is.Read(eFunc, 4, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iTime, "iTime");
            _ds.Display(eType, "eType");
            _ds.Display(sData, "sData");
            _ds.Display(mNumberData, "mNumberData");
            _ds.Display(eFunc, "eFunc");
            }
         #region Key
                  private long _iTime ;
         private int _eType ;
         /// <summary>
         /// sData starts as an empty string, while the map starts null. A new entry therefore
         /// carries "" at tag 2 unless it is set.
         /// </summary>
         private string _sData  = "";
         private Dictionary<int,int> _mNumberData ;
         private int _eFunc ;
                 #endregion  
    }
}
