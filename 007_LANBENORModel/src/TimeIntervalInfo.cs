/*
 * Describes one timed item: a name string, a time type, begin and end indexes and a business type
 * code, encoded under tags 0 to 4. ReadFrom reads the same tags back into each property, and
 * Display prints them in encoding order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 时刻信息描述
    /// </summary>
    public sealed class TimeIntervalInfo : ProtocolStruct
    {
        public TimeIntervalInfo()
        {
        }

        private string _sNameEntity = string.Empty;
        /// <summary>
        /// 字符数据
        /// </summary>
        public string sNameEntity
        {
            get { return _sNameEntity; }
            set { _sNameEntity = value; }
        }
        /// <summary>
        /// Kept as a plain int. The begin/end codes in its comment are not checked here.
        /// </summary>
        private int _iTimeType;
        /// <summary>
        /// 时间类型1(1 BEGIN/2END)
        /// </summary>
        public int iTimeType
        {
            get { return _iTimeType; }
            set { _iTimeType = value; }
        }
        /// <summary>
        /// Nothing here requires iBeginIndex to be at or before iEndIndex. For example, 900 and 600
        /// would be stored and encoded unchanged.
        /// </summary>
        private int _iBeginIndex;
        /// <summary>
        /// 开始时刻
        /// </summary>
        public int iBeginIndex
        {
            get { return _iBeginIndex; }
            set { _iBeginIndex = value; }
        }
        private int _iEndIndex;
        /// <summary>
        /// 结束时刻
        /// </summary>
        public int iEndIndex
        {
            get { return _iEndIndex; }
            set { _iEndIndex = value; }
        }
        /// <summary>
        /// Any int passes through, including values outside the listed codes.
        /// </summary>
        private int _iKeyStrType;
        /// <summary>
        /// 业务类型(10-字符\20-菜单\30-新闻)
        /// </summary>
        public int iKeyStrType
        {
            get { return _iKeyStrType; }
            set { _iKeyStrType = value; }
        }
        #region protocol function
        /// <summary>
        /// Five writes with tags 0 to 4, and ReadFrom uses those same numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(sNameEntity, 0);
            encode_stream.Write(iTimeType, 1);
            encode_stream.Write(iBeginIndex, 2);
            encode_stream.Write(iEndIndex, 3);
            encode_stream.Write(iKeyStrType, 4);
        }

        /// <summary>
        /// Each current value is passed in so that the string or int overload is picked by type.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sNameEntity = _is.Read(sNameEntity, 0, false);
            this.iTimeType = _is.Read(iTimeType, 1, false);
            this.iBeginIndex = _is.Read(iBeginIndex, 2, false);
            this.iEndIndex = _is.Read(iEndIndex, 3, false);
            this.iKeyStrType = _is.Read(iKeyStrType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sNameEntity, "sNameEntity");
            displayer.Display(iTimeType, "iTimeType");
            displayer.Display(iBeginIndex, "iBeginIndex");
            displayer.Display(iEndIndex, "iEndIndex");
            displayer.Display(iKeyStrType, "iKeyStrType");
        }
        #endregion
    }
}
