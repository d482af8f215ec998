/*
 * City messages: CityInfo pairs a name with a SecCoordsInfo struct, CityInfoVec wraps a list of
 * CityInfo, and CityResult pairs an int return value with a list of CityInfo. Each class writes
 * its properties under numbered tags in WriteTo, reads them back with the same tags in ReadFrom,
 * and prints them through a ProtocolDisplayer in Display.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// The name starts as string.Empty and the coordinates struct starts as null until it is
    /// assigned or read.
    /// </summary>
    public sealed class CityInfo : ProtocolStruct
    {
        /// <summary> 城市名称 </summary>
        private string _sCityName = string.Empty;

        /// <summary> 城市坐标[经度 纬度] </summary>
        private SecCoordsInfo _stCoords;

        public CityInfo()
        {
        }

        /// <summary>
        /// 城市名称
        /// </summary>
        public string sCityName
        {
            get { return _sCityName; }
            set { _sCityName = value; }
        }

        /// <summary>
        /// 城市坐标[经度 纬度]
        /// </summary>
        public SecCoordsInfo stCoords
        {
            get { return _stCoords; }
            set { _stCoords = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sCityName, 0);
            _os.Write(stCoords, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sCityName = _is.Read(sCityName, 0, false);
            // SecCoordsInfo is read through the generic Read<SecCoordsInfo>, which takes only the
            // tag, whereas the string read passes its current value so that the string overload is
            // chosen.
            stCoords = _is.Read<SecCoordsInfo>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(sCityName, _Const.CityInfo_sCityName_Name);
            _pd.Display(stCoords, _Const.CityInfo_stCoords_Name);
        }
    }

    /// <summary>
    /// The only property, vcCityInfo, is carried under tag 0 and starts as null. ReadFrom replaces
    /// the list with the decoded one instead of appending to it.
    /// </summary>
    public sealed class CityInfoVec : ProtocolStruct
    {
        /// <summary> 城市列表 </summary>
        private List<CityInfo> _vcCityInfo;

        public CityInfoVec()
        {
        }

        /// <summary>
        /// 城市列表
        /// </summary>
        public List<CityInfo> vcCityInfo
        {
            get { return _vcCityInfo; }
            set { _vcCityInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcCityInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcCityInfo = _is.Read(vcCityInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(vcCityInfo, _Const.CityInfoVec_vcCityInfo_Name);
        }
    }

    /// <summary>
    /// iRet goes under tag 0 and the city list under tag 1. iRet starts at 0 and the list starts as
    /// null when nothing is assigned.
    /// </summary>
    public sealed class CityResult : ProtocolStruct
    {
        /// <summary> 返回值 </summary>
        private int _iRet;

        /// <summary> 城市信息 </summary>
        private List<CityInfo> _vtCityInfo;

        public CityResult()
        {
        }

        /// <summary>
        /// 返回值
        /// </summary>
        public int iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        /// <summary>
        /// 城市信息
        /// </summary>
        public List<CityInfo> vtCityInfo
        {
            get { return _vtCityInfo; }
            set { _vtCityInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
            _os.Write(vtCityInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The int is read first under tag 0, then the list under tag 1, matching the tags used
            // in WriteTo.
            iRet = _is.Read(iRet, 0, false);
            vtCityInfo = _is.Read(vtCityInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(iRet, _Const.CityResult_iRet_Name);
            _pd.Display(vtCityInfo, _Const.CityResult_vtCityInfo_Name);
        }
    }
}
