/*
 * Returns the holidays for one market as a market type at tag 0 and a list of integer days at tag
 * 1. WriteTo, ReadFrom and Display handle the two fields in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

    public sealed class HoliDayRsp : ProtocolStruct
    {

        public HoliDayRsp()
        {
        }

        /// <summary>
        /// 市场类型
        /// </summary>
        public int eMarketType
        {
            get
            {
                return m_eMarketType;
            }
            set
            {
                m_eMarketType = value;
            }
        }

        /// <summary>
        /// 节假日列表，若请求中设置的年大于当前日期所在的年份，则不返回数据
        /// </summary>
        public List<int> vHoliDay
        {
            get
            {
                // Null until set or decoded, so check it before iterating.
                return m_vHoliDay;
            }
            set
            {
                // Stores the reference as given; the order and uniqueness of the days are not
                // checked.
                m_vHoliDay = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(eMarketType, 0);

            // The day list sits at tag 1 after the market type, and the read below uses the same
            // tag.
            _os.Write(vHoliDay, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            eMarketType = _is.Read(eMarketType, 0, false);

            // The returned list replaces the previous one, which is passed in along with the tag.
            vHoliDay = _is.Read(vHoliDay, 1, false);

        }

        /// <summary>
        /// 对象序列化显示输出函数
		/// 将成员按照类json格式输出, 形如
		/// {
		///  member1:value1
		///  member2:{
		///          member2_1:value2_1
		///          ...}
		///  ...}
        /// </summary>
        /// <param name="_os">输出，显示结果到该输出流</param>
        /// <param name="_level">缩代，用于字符串前做对齐</param>
        /// <returns></returns>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(eMarketType, "eMarketType");

            _ds.Display(vHoliDay, "vHoliDay");
        }

        private int m_eMarketType = 0;

        /// <summary>
        /// Starts null, unlike the market type, which starts at 0.
        /// </summary>
        private List<int> m_vHoliDay = null;

    }
}
