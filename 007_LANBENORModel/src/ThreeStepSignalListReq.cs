/*
 * Request message for a list of three-step stock-selection signals. It carries user info, a signal
 * type, a query date and nested sort and paging objects. WriteTo encodes the five values under
 * tags 0 to 4 in declaration order. ReadFrom decodes them from the same tags, and Display prints
 * each one next to its name. A field added later needs one new tag used the same way in both
 * WriteTo and ReadFrom, or encoding and decoding will no longer line up.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取三步式选股信号列表请求
    /// </summary>
    public sealed class ThreeStepSignalListReq : ProtocolStruct
    {
        /// <summary>
        /// Sets nothing itself, so every field keeps its language default until assigned or
        /// decoded.
        /// </summary>
        public ThreeStepSignalListReq()
        {
        }

        private UserInfo _stUserInfo;
        /// <summary>
        /// 用户信息数据
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        private int _iType;
        /// <summary>
        /// 策略信号类型（1-5）
        /// </summary>
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private int _iDate;
        /// <summary>
        /// 查询日期
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        /// <summary>
        /// The sort settings travel as one nested ThreeStepSortAtrr, so its own iSortField and
        /// iSortType are encoded inside this struct's tag 3.
        /// </summary>
        private ThreeStepSortAtrr _stSortAttr;
        /// <summary>
        /// 排序属性
        /// </summary>
        public ThreeStepSortAtrr stSortAttr
        {
            get { return _stSortAttr; }
            set { _stSortAttr = value; }
        }
        private ThreeStepPageAttr _stPageAttr;
        /// <summary>
        /// 分页属性
        /// </summary>
        public ThreeStepPageAttr stPageAttr
        {
            get { return _stPageAttr; }
            set { _stPageAttr = value; }
        }
        #region protocol function
        /// <summary>
        /// Each Write pairs one value with the tag number that ReadFrom later looks up, so tags 0
        /// to 4 here must stay equal to those in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // A new encoder is built around the caller's stream, and all five fields of this
            // struct are written through it.
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(this.stUserInfo, 0);
            encode_stream.Write(iType, 1);
            encode_stream.Write(iDate, 2);
            encode_stream.Write(this.stSortAttr, 3);
            encode_stream.Write(this.stPageAttr, 4);
        }

        /// <summary>
        /// Decodes the same five tags that WriteTo wrote and assigns each result back to its
        /// property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs name their type explicitly through Read<T>. The int fields below
            // instead pass their current value, whose type picks the matching Read overload.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iType = _is.Read(iType, 1, false);
            this.iDate = _is.Read(iDate, 2, false);
            this.stSortAttr = _is.Read<ThreeStepSortAtrr>(3, false);
            this.stPageAttr = _is.Read<ThreeStepPageAttr>(4, false);
        }

        /// <summary>
        /// Prints every field in encoding order, at the nesting level the caller passes in.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, "stUserInfo");
            displayer.Display(iType, "iType");
            displayer.Display(iDate, "iDate");
            displayer.Display(stSortAttr, "stSortAttr");
            displayer.Display(stPageAttr, "stPageAttr");
        }
        #endregion
    }
}
