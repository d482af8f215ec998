/*
 * A cinema record with eight strings, two doubles for coordinates, an int distance and a list of
 * MovieIntro entries, carried under tags 0 to 12. WriteTo emits the properties in tag order,
 * ReadFrom reads them back under the same tags, and Display prints them with names from _Const.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// All eight string properties start as string.Empty and the doubles and int start at 0. Only
    /// vcMovieIntro starts as null, until it is set or read.
    /// </summary>
    public sealed class CinemaInfo : ProtocolStruct
    {
        /// <summary> 影院id </summary>
        private string _sID = string.Empty;

        /// <summary> 影院名称 </summary>
        private string _sName = string.Empty;

        /// <summary> 影院类型 </summary>
        private string _sCommPrice = string.Empty;

        /// <summary> 所在城市 </summary>
        private string _sArea = string.Empty;

        /// <summary> 影院头像 </summary>
        private string _sLogoUrl = string.Empty;

        /// <summary> 影院地址 </summary>
        private string _sAddr = string.Empty;

        /// <summary> 所在城市 </summary>
        private string _sAreaName = string.Empty;

        /// <summary> 影院电话 </summary>
        private string _sTelephone = string.Empty;

        /// <summary> 影院经度 </summary>
        private double _fLongitude;

        /// <summary> 影院纬度 </summary>
        private double _fLatitude;

        /// <summary> 最低价格 </summary>
        private string _fLowest = string.Empty;

        /// <summary> 与自己的距离 </summary>
        private int _iDistance;

        /// <summary> 近期排的影片,最多返回5个 </summary>
        private List<MovieIntro> _vcMovieIntro;

        public CinemaInfo()
        {
        }

        /// <summary>
        /// 影院id
        /// </summary>
        public string sID
        {
            get { return _sID; }
            set { _sID = value; }
        }

        /// <summary>
        /// 影院名称
        /// </summary>
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        /// 影院类型
        /// </summary>
        public string sCommPrice
        {
            get { return _sCommPrice; }
            set { _sCommPrice = value; }
        }

        /// <summary>
        /// 所在城市
        /// </summary>
        public string sArea
        {
            get { return _sArea; }
            set { _sArea = value; }
        }

        /// <summary>
        /// 影院头像
        /// </summary>
        public string sLogoUrl
        {
            get { return _sLogoUrl; }
            set { _sLogoUrl = value; }
        }

        /// <summary>
        /// 影院地址
        /// </summary>
        public string sAddr
        {
            get { return _sAddr; }
            set { _sAddr = value; }
        }

        /// <summary>
        /// 所在城市
        /// </summary>
        public string sAreaName
        {
            get { return _sAreaName; }
            set { _sAreaName = value; }
        }

        /// <summary>
        /// 影院电话
        /// </summary>
        public string sTelephone
        {
            get { return _sTelephone; }
            set { _sTelephone = value; }
        }

        /// <summary>
        /// 影院经度
        /// </summary>
        public double fLongitude
        {
            get { return _fLongitude; }
            set { _fLongitude = value; }
        }

        /// <summary>
        /// 影院纬度
        /// </summary>
        public double fLatitude
        {
            get { return _fLatitude; }
            set { _fLatitude = value; }
        }

        /// <summary>
        /// 最低价格
        /// </summary>
        public string fLowest
        {
            get { return _fLowest; }
            set { _fLowest = value; }
        }

        /// <summary>
        /// 与自己的距离
        /// </summary>
        public int iDistance
        {
            get { return _iDistance; }
            set { _iDistance = value; }
        }

        /// <summary>
        /// 近期排的影片,最多返回5个
        /// </summary>
        public List<MovieIntro> vcMovieIntro
        {
            get { return _vcMovieIntro; }
            set { _vcMovieIntro = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The write order matches the tags 0 to 12, and each tag has to be used again for the
            // same property in ReadFrom.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sID, 0);
            _os.Write(sName, 1);
            _os.Write(sCommPrice, 2);
            _os.Write(sArea, 3);
            _os.Write(sLogoUrl, 4);
            _os.Write(sAddr, 5);
            _os.Write(sAreaName, 6);
            _os.Write(sTelephone, 7);
            // The longitude goes under tag 8 and the latitude under tag 9, both as doubles.
            // Swapping these two tags in only one method would exchange the coordinates on decode.
            _os.Write(fLongitude, 8);
            _os.Write(fLatitude, 9);
            // fLowest is a string property, so it is written and read with the string overloads,
            // not the numeric ones.
            _os.Write(fLowest, 10);
            _os.Write(iDistance, 11);
            // The movie list goes out whole under tag 12. The field comment's limit of five
            // entries is not enforced anywhere in this class.
            _os.Write(vcMovieIntro, 12);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the current property value, so its type chooses the overload. Strings
            // come back as strings and need no cast.
            sID = _is.Read(sID, 0, false);
            sName = _is.Read(sName, 1, false);
            sCommPrice = _is.Read(sCommPrice, 2, false);
            sArea = _is.Read(sArea, 3, false);
            sLogoUrl = _is.Read(sLogoUrl, 4, false);
            sAddr = _is.Read(sAddr, 5, false);
            sAreaName = _is.Read(sAreaName, 6, false);
            sTelephone = _is.Read(sTelephone, 7, false);
            // Both coordinate reads cast the result with (double) before assigning it, matching
            // the double properties.
            fLongitude = (double)_is.Read(fLongitude, 8, false);
            fLatitude = (double)_is.Read(fLatitude, 9, false);
            fLowest = _is.Read(fLowest, 10, false);
            // iDistance is read as an int under tag 11 with no cast.
            iDistance = _is.Read(iDistance, 11, false);
            vcMovieIntro = _is.Read(vcMovieIntro, 12, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display follows the same thirteen properties in tag order, each labeled with its own
            // _Const name.
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(sID, _Const.CinemaInfo_sID_Name);
            _pd.Display(sName, _Const.CinemaInfo_sName_Name);
            _pd.Display(sCommPrice, _Const.CinemaInfo_sCommPrice_Name);
            _pd.Display(sArea, _Const.CinemaInfo_sArea_Name);
            _pd.Display(sLogoUrl, _Const.CinemaInfo_sLogoUrl_Name);
            _pd.Display(sAddr, _Const.CinemaInfo_sAddr_Name);
            _pd.Display(sAreaName, _Const.CinemaInfo_sAreaName_Name);
            _pd.Display(sTelephone, _Const.CinemaInfo_sTelephone_Name);
            _pd.Display(fLongitude, _Const.CinemaInfo_fLongitude_Name);
            _pd.Display(fLatitude, _Const.CinemaInfo_fLatitude_Name);
            _pd.Display(fLowest, _Const.CinemaInfo_fLowest_Name);
            _pd.Display(iDistance, _Const.CinemaInfo_iDistance_Name);
            _pd.Display(vcMovieIntro, _Const.CinemaInfo_vcMovieIntro_Name);
        }
    }
}
