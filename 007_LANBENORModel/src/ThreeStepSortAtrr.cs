/*
 * Sort settings for the three-step signal queries: a sort field code and a direction code, both
 * ints written under tags 0 and 1. ThreeStepSignalListReq embeds an instance as its tag 3 field.
 * ReadFrom reads the same two tags back, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 排序属性对象
    /// </summary>
    public sealed class ThreeStepSortAtrr : ProtocolStruct
    {
        public ThreeStepSortAtrr()
        {
        }

        private int _iSortField;
        /// <summary>
        /// 排序字段
        /// </summary>
        public int iSortField
        {
            get { return _iSortField; }
            set { _iSortField = value; }
        }
        /// <summary>
        /// No mapping from numbers to ascending or descending exists in this class. The value is
        /// passed through as an int.
        /// </summary>
        private int _iSortType;
        /// <summary>
        /// asc/desc 正序/倒叙
        /// </summary>
        public int iSortType
        {
            get { return _iSortType; }
            set { _iSortType = value; }
        }
        #region protocol function
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(iSortField, 0);
            encode_stream.Write(iSortType, 1);
        }

        /// <summary>
        /// Tags 0 and 1 here must match WriteTo, or the field code and the direction would be
        /// swapped on decode.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSortField = _is.Read(iSortField, 0, false);
            this.iSortType = _is.Read(iSortType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iSortField, "iSortField");
            displayer.Display(iSortType, "iSortType");
        }
        #endregion
    }
}
