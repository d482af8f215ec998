/*
 * Defines a request and response pair of tagged protocol records: MaxMinStatReq carries a UserInfo
 * and the integer iNeedType at tags 0 and 1, and MaxMinStatRsp returns two StatDesc records and a
 * long at tags 0 to 2. Both follow the WriteTo, ReadFrom and Display pattern, and they read nested
 * records through the generic Read<T> overload.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
namespace LANBENOR.Model
{
    public sealed class MaxMinStatReq : ProtocolStruct
    {
        UserInfo _stUserInfo;
        int _iNeedType;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public int iNeedType
        {
            get { return _iNeedType; }
            set { _iNeedType = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iNeedType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            iNeedType = _is.Read(iNeedType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(iNeedType, "iNeedType");
        }
    }

    public sealed class MaxMinStatRsp : ProtocolStruct
    {
        /// <summary>
        /// Both StatDesc fields are null on a fresh instance; ReadFrom fills them from tags 0 and
        /// 1.
        /// </summary>
        StatDesc _stStatDescToday;

        StatDesc _stStatDescYesterday;

        /// <summary>
        /// Stored as a 64-bit long and written and read at tag 2, after the two StatDesc records.
        /// </summary>
        long _lTimeStamp;

        public StatDesc stStatDescToday
        {
            get { return _stStatDescToday; }
            set { _stStatDescToday = value; }
        }

        public StatDesc stStatDescYesterday
        {
            get { return _stStatDescYesterday; }
            set { _stStatDescYesterday = value; }
        }

        public long lTimeStamp
        {
            get { return _lTimeStamp; }
            set { _lTimeStamp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stStatDescToday, 0);
            _os.Write(stStatDescYesterday, 1);
            _os.Write(lTimeStamp, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Today's and yesterday's records are read under separate tags, so swapping 0 and 1 on
            // one side only would swap the two days.
            stStatDescToday = _is.Read<StatDesc>(0, false);
            stStatDescYesterday = _is.Read<StatDesc>(1, false);
            lTimeStamp = _is.Read(lTimeStamp, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stStatDescToday, "stStatDescToday");
            _ds.Display(stStatDescYesterday, "stStatDescYesterday");
            _ds.Display(lTimeStamp, "lTimeStamp");
        }
    }

}
