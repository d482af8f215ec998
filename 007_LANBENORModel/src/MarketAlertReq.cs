/*
 * Request body for a paged fetch: a UserInfo struct plus a start position and a count, at tags 0,
 * 1 and 2. WriteTo and ReadFrom handle the fields in that tag order, and Display prints them with
 * l.ej labels. Both numbers start at 0 on a new instance.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//index=0  name=stUserInfo
//index=1  name=iStart
//index=2  name=iSize
//jce strcut: UserInfo

namespace LANBENOR.Model
{
    /// <summary>
    /// protocol::StructSNet_MarketAlertReq
    /// </summary>
    public sealed class MarketAlertReq : ProtocolStruct
    {
        /// <summary>
        ///  UserInfo
        /// </summary>
        private UserInfo _stUserInfo;

        /// <summary>
        ///  开始位置
        /// </summary>
        private long _iStart;

        /// <summary>
        ///  一次获取的数目
        /// </summary>
        private long _iSize;

        public MarketAlertReq()
        {
        }

        /// <summary>
        ///  UserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        ///  开始位置
        /// </summary>
        public long iStart
        {
            get { return _iStart; }
            set { _iStart = value; }
        }

        /// <summary>
        ///  一次获取的数目
        /// </summary>
        public long iSize
        {
            get { return _iSize; }
            set { _iSize = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            // The two counters are held as long but go through the UInt32 writer instead of the
            // plain Write used for most fields. A long can hold every unsigned 32-bit value, such
            // as 4294967295, which an int cannot.
            _os.WriteUInt32(iStart, 1);
            _os.WriteUInt32(iSize, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // ReadUInt32 mirrors WriteUInt32 at the same tags, so reader and writer use the same
            // variant for iStart and iSize.
            iStart = _is.ReadUInt32(iStart, 1, false);
            iSize = _is.ReadUInt32(iSize, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, l.ej(1628065617));
            _ds.Display(iStart, l.ej(1628062682));
            _ds.Display(iSize, l.ej(1628054484));
        }
    }
}
