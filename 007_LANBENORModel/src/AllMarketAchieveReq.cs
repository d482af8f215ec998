/*
 * Carries two integer codes, an achievement type at tag 0 and a time type at tag 1, which are
 * encoded, decoded and displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求全市场销售总业绩
    /// </summary>
    public sealed class AllMarketAchieveReq : ProtocolStruct
    {
        /// <summary>
        /// Both codes are plain ints starting at 0. This class maps them to no named values and
        /// checks no range, so any int value is stored and written as given.
        /// </summary>
        private int m_eAchieveType;
        private int m_eTimeType;

        public int eAchieveType
        {
            get { return m_eAchieveType; }
            set { m_eAchieveType = value; }
        }

        public int eTimeType
        {
            get { return m_eTimeType; }
            set { m_eTimeType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(eAchieveType, 0);
            _es.Write(eTimeType, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eAchieveType = _is.Read(eAchieveType, 0, false);
            eTimeType = _is.Read(eTimeType, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eAchieveType, "eAchieveType");
            _ds.Display(eTimeType, "eTimeType");
        }
    };
};
