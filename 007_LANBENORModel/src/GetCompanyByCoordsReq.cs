/*
 * Describes a request for banks or outlets near a location, given as two coordinate points and a
 * level that picks which outlets come back. The user info, both SecCoordsInfo values and the level
 * travel under tags 0 to 3 in WriteTo and ReadFrom. Display prints them in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取某经纬度附近的银行或者网点
    /// </summary>
    public sealed class GetCompanyByCoordsReq : ProtocolStruct
    {
        UserInfo m_stUserInfo;
        /// <summary>
        /// Both coordinates have the same type and differ only by tag: 1 for this one, 2 for
        /// stSCoords. Swapping the tags would swap the two points.
        /// </summary>
        SecCoordsInfo m_stFCoords;
        SecCoordsInfo m_stSCoords;
        /// <summary>
        /// Nothing in this class rejects values outside the three listed; any int is written as it
        /// is.
        /// </summary>
        int m_iRegionLevel;	//返回数据类型 1 有监视网点 2 有网点 3 所有网点

        public GetCompanyByCoordsReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        /// <summary>
        /// 区域坐标一
        /// </summary>
        public SecCoordsInfo stFCoords
        {
            get { return m_stFCoords; }
            set { m_stFCoords = value; }
        }

        /// <summary>
        /// 区域坐标二
        /// </summary>
        public SecCoordsInfo stSCoords
        {
            get { return m_stSCoords; }
            set { m_stSCoords = value; }
        }

        /// <summary>
        /// 返回数据类型 1 有监视网点 2 有网点 3 所有网点
        /// </summary>
        public int iRegionLevel
        {
            get { return m_iRegionLevel; }
            set { m_iRegionLevel = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stFCoords, 1);
            _os.Write(stSCoords, 2);
            _os.Write(iRegionLevel, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // Both coordinates are read by type and tag only, with no current value passed in,
            // unlike iRegionLevel below.
            stFCoords = _is.Read<SecCoordsInfo>(1, false);
            stSCoords = _is.Read<SecCoordsInfo>(2, false);
            iRegionLevel = _is.Read(iRegionLevel, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<SecCoordsInfo>(stFCoords, "stFCoords");
            _ds.Display<SecCoordsInfo>(stSCoords, "stSCoords");
            _ds.Display(iRegionLevel, "iRegionLevel");
        }

    }
}
