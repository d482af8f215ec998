/*
 * Asks for a market's holidays in a given year. The market type goes out at tag 0 and the year at
 * tag 1, and ReadFrom reads them back from the same tags. Display prints the two values under
 * their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class HoliDayReq : ProtocolStruct
    {

        public HoliDayReq()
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
                // A plain int, so any numeric market code is accepted.
                m_eMarketType = value;
            }
        }

        /// <summary>
        /// 需要获取的年
        /// </summary>
        public int iYear
        {
            get
            {
                return m_iYear;
            }
            set
            {
                // There is no range check, so the default year of 0 is sent as is if no year is
                // set.
                m_iYear = value;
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

            // The year follows the market type at tag 1, matching ReadFrom.
            _os.Write(iYear, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            eMarketType = _is.Read(eMarketType, 0, false);

            // Each read returns the value for its tag, and that value replaces the field.
            iYear = _is.Read(iYear, 1, false);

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

            _ds.Display(iYear, "iYear");
        }

        /// <summary>
        /// Both fields start at 0 before any set or decode.
        /// </summary>
        private int m_eMarketType = 0;

        private int m_iYear = 0;

    }
}
