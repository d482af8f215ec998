/*
 * Defines the tagged protocol records for market statistics: MarketStatDesc holds seven integers,
 * MarketStatList and MarketStatMap collect those records as a list or as a dictionary keyed by
 * int, MarketStatReq pairs a UserInfo with two integers, and MarketStatRsp wraps one
 * MarketStatList. Each type writes its fields in WriteTo under ascending tags from 0, reads them
 * back in ReadFrom under the same tags, and prints them by name in Display. The records nest: a
 * MarketStatRsp holds a MarketStatList, whose entries are MarketStatDesc records.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// A flat record of seven int fields, tagged 0 to 6 in declaration order; every field is 0
    /// until it is set or read.
    /// </summary>
    public sealed class MarketStatDesc : ProtocolStruct
    {
        int _iTime;

        int _iChange10;

        int _iChange5;

        int _iChangeN5;

        int _iChangeN10;

        int _iChangeMax;

        int _iChangeMin;

        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }

        public int iChange10
        {
            get { return _iChange10; }
            set { _iChange10 = value; }
        }

        public int iChange5
        {
            get { return _iChange5; }
            set { _iChange5 = value; }
        }

        public int iChangeN5
        {
            get { return _iChangeN5; }
            set { _iChangeN5 = value; }
        }

        public int iChangeN10
        {
            get { return _iChangeN10; }
            set { _iChangeN10 = value; }
        }

        public int iChangeMax
        {
            get { return _iChangeMax; }
            set { _iChangeMax = value; }
        }

        public int iChangeMin
        {
            get { return _iChangeMin; }
            set { _iChangeMin = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iTime, 0);
            _os.Write(iChange10, 1);
            _os.Write(iChange5, 2);
            _os.Write(iChangeN5, 3);
            _os.Write(iChangeN10, 4);
            _os.Write(iChangeMax, 5);
            _os.Write(iChangeMin, 6);
        }

        /// <summary>
        /// Each Read receives the field's current value along with its tag, so each of the seven
        /// properties is read back under the tag WriteTo used for it; renumbering one side alone
        /// would pair fields with the wrong tags.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTime = _is.Read(iTime, 0, false);
            iChange10 = _is.Read(iChange10, 1, false);
            iChange5 = _is.Read(iChange5, 2, false);
            iChangeN5 = _is.Read(iChangeN5, 3, false);
            iChangeN10 = _is.Read(iChangeN10, 4, false);
            iChangeMax = _is.Read(iChangeMax, 5, false);
            iChangeMin = _is.Read(iChangeMin, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iTime, "iTime");
            _ds.Display(iChange10, "iChange10");
            _ds.Display(iChange5, "iChange5");
            _ds.Display(iChangeN5, "iChangeN5");
            _ds.Display(iChangeN10, "iChangeN10");
            _ds.Display(iChangeMax, "iChangeMax");
            _ds.Display(iChangeMin, "iChangeMin");
        }
    }
    /// <summary>
    /// Ordered collection of MarketStatDesc records; the list is null until assigned or read.
    /// </summary>
    public sealed class MarketStatList : ProtocolStruct
    {

        List<MarketStatDesc> _vMarketStatDesc;

        public List<MarketStatDesc> vMarketStatDesc
        {
            get { return _vMarketStatDesc; }
            set { _vMarketStatDesc = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vMarketStatDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vMarketStatDesc = _is.Read(vMarketStatDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vMarketStatDesc, "vMarketStatDesc");
        }
    }

    /// <summary>
    /// Holds the same record type keyed by int instead of in order; the dictionary is null until
    /// assigned or read, and its keys are unique as Dictionary requires.
    /// </summary>
    public sealed class MarketStatMap : ProtocolStruct
    {

        Dictionary<int, MarketStatDesc> _mMarketStatDesc;

        public Dictionary<int, MarketStatDesc> mMarketStatDesc
        {
            get { return _mMarketStatDesc; }
            set { _mMarketStatDesc = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mMarketStatDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mMarketStatDesc = _is.Read(mMarketStatDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(mMarketStatDesc, "mMarketStatDesc");
        }
    }

   

    /// <summary>
    /// Request carrying a UserInfo at tag 0 and the integers iStartxh and iWantnum at tags 1 and 2.
    /// </summary>
    public sealed class MarketStatReq : ProtocolStruct
    {
        UserInfo _stUserInfo;
        int _iStartxh;
        int _iWantnum;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }

        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iStartxh, 1);
            _os.Write(iWantnum, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read through the generic Read<UserInfo> overload, which takes
            // only the tag, while the ints pass their current value; the same split appears for
            // each nested record type in these files.
            stUserInfo = _is.Read<UserInfo>(0, false);
            iStartxh = _is.Read(iStartxh, 1, false);
            iWantnum = _is.Read(iWantnum, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(iStartxh, "iStartxh");
            _ds.Display(iWantnum, "iWantnum");
        }
    }


    /// <summary>
    /// Response wrapping a single MarketStatList at tag 0, so the statistics rows sit two levels
    /// down: MarketStatRsp, then MarketStatList, then each MarketStatDesc.
    /// </summary>
    public sealed class MarketStatRsp : ProtocolStruct
    {
        MarketStatList _stMarketStatList;

        public MarketStatList stMarketStatList
        {
            get { return _stMarketStatList; }
            set { _stMarketStatList = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stMarketStatList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces stMarketStatList with whatever Read<MarketStatList> returns for tag 0; no
            // existing instance is passed in.
            stMarketStatList = _is.Read<MarketStatList>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stMarketStatList, "stMarketStatList");
        }
    }
}
