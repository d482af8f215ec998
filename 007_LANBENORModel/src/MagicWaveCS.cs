/*
 * Defines request and response messages for wave data. One request sends a month range and its
 * response carries a list of dates. Another request sends a security code and its response carries
 * that code's wave history. A third request sends a date with sort, wave type and paging options.
 * Each message writes its fields to a ProtocolEncodeStream under fixed numeric tags, reads them
 * back by the same tags, and prints them by name through ProtocolDisplayer. Tags must stay
 * identical between WriteTo, ReadFrom and the peer that decodes them, or fields land in the wrong
 * members.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Asks for dates within a month range, with both ends given as yyyyMM integers such as 201901.
    /// </summary>
    public sealed class MagicWaveDateListReq : ProtocolStruct
    {
        private int _iBeginMonth = 0;
        /// <summary>
        /// 开始月份 格式: 201901
        ///</summary>
        public int iBeginMonth
        {
            get { return _iBeginMonth; }
            set { _iBeginMonth = value; }
        }
        private int _iEndMonth = 0;
        /// <summary>
        /// 结束月份 格式: 201903
        ///</summary>
        public int iEndMonth
        {
            get { return _iEndMonth; }
            set { _iEndMonth = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new stream that wraps the one passed in, with tag 0 for the
            // begin month and tag 1 for the end month.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iBeginMonth, 0);
            _os.Write(this.iEndMonth, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read is given the field's current value and its tag, and its result replaces
            // the field.
            this.iBeginMonth = _is.Read(this.iBeginMonth, 0, false);
            this.iEndMonth = _is.Read(this.iEndMonth, 1, false);
        }

        /// <summary>
        /// Writes each field with its name into the builder at the given level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iBeginMonth, "iBeginMonth");
            _ds.Display(this.iEndMonth, "iEndMonth");
        }
    }

    /// <summary>
    /// Returns the date list under tag 0. The list is null until it is set or read.
    /// </summary>
    public sealed class MagicWaveDateListRsp : ProtocolStruct
    {
        private List<int> _vDateList = null;
        public List<int> vDateList
        {
            get { return _vDateList; }
            set { _vDateList = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.vDateList, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDateList = _is.Read(this.vDateList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.vDateList, "vDateList");
        }
    }

    /// <summary>
    /// Asks for the wave history of one security by its code, sent under tag 0. The code defaults
    /// to an empty string rather than null.
    /// </summary>
    public sealed class MagicWaveHisByCodeReq : ProtocolStruct
    {
    	private string _sSecCode = string.Empty;
    	/// <summary>
        /// 股票代码
        ///</summary>
        public string sSecCode
    	{
    		get{ return _sSecCode; }
            set { _sSecCode = value; }
    	}
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sSecCode, 0);
        }
    	public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read(this.sSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sSecCode, "sSecCode");
        }
    }

    /// <summary>
    /// Carries a list of MagicWaveHisInfo entries under tag 0, which is null until set or read.
    /// </summary>
    public sealed class MagicWaveHisByCodeRsp : ProtocolStruct
    {
        private List<MagicWaveHisInfo> _vMagicWaveHisInfo = null;
        /// <summary>
        /// 行情数组
        ///</summary>
        public List<MagicWaveHisInfo> vMagicWaveHisInfo
        {
            get{ return _vMagicWaveHisInfo; }
            set { _vMagicWaveHisInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.vMagicWaveHisInfo, 0);
        }
    	public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vMagicWaveHisInfo = _is.Read(this.vMagicWaveHisInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.vMagicWaveHisInfo, "vMagicWaveHisInfo");
        }
    }

    /// <summary>
    /// Queries waves for one date with sort type, sort order, wave type and a paging window. All
    /// six fields default to 0.
    /// </summary>
    public sealed class MagicWaveHisByDateReq : ProtocolStruct
    {
        private int _iDate = 0;
        /// <summary>
        /// 历史波浪日期
        ///</summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        private int _iSortType = 0;
        /// <summary>
        /// 排序类型 1:涨幅（不可排序），2:价值分数，3:预期回报，4:年化回报，5:盈利概率，6:安全系数，7:成功概率，10:当前波浪位置，11:后续波浪空间  12:策略收益
        ///</summary>
        public int iSortType
        {
            get { return _iSortType; }
            set { _iSortType = value; }
        }
        private int _iSortOrder = 0;
        /// <summary>
        /// 排序方式： 0-降序，1-升序
        ///</summary>
        public int iSortOrder
        {
            get { return _iSortOrder; }
            set { _iSortOrder = value; }
        }
        private int _iWaveType = 0;
        /// <summary>
        /// 波浪类型，0-全部 1-底部波浪， 2-头部波浪
        ///</summary>
        public int iWaveType
        {
            get { return _iWaveType; }
            set { _iWaveType = value; }
        }
        /// <summary>
        /// Offset and count page through the result: iStart 20 with iWantNum 10 asks for entries 20
        /// to 29, counted from zero.
        /// </summary>
        private int _iStart = 0;
        /// <summary>
        /// 起始位置，0开始
        ///</summary>
        public int iStart
        {
            get { return _iStart; }
            set { _iStart = value; }
        }
        private int _iWantNum = 0;
        /// <summary>
        /// 想要获取的数量
        ///</summary>
        public int iWantNum
        {
            get { return _iWantNum; }
            set { _iWantNum = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 5 follow the declaration order and must match the ones in ReadFrom.
            _os.Write(this.iDate, 0);
            _os.Write(this.iSortType, 1);
            _os.Write(this.iSortOrder, 2);
            _os.Write(this.iWaveType, 3);
            _os.Write(this.iStart, 4);
            _os.Write(this.iWantNum, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            this.iSortType = _is.Read(this.iSortType, 1, false);
            this.iSortOrder = _is.Read(this.iSortOrder, 2, false);
            this.iWaveType = _is.Read(this.iWaveType, 3, false);
            this.iStart = _is.Read(this.iStart, 4, false);
            this.iWantNum = _is.Read(this.iWantNum, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the six fields in tag order under their member names.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iDate, "iDate");
            _ds.Display(this.iSortType, "iSortType");
            _ds.Display(this.iSortOrder, "iSortOrder");
            _ds.Display(this.iWaveType, "iWaveType");
            _ds.Display(this.iStart, "iStart");
            _ds.Display(this.iWantNum, "iWantNum");
        }
    }
}
