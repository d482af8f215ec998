/*
 * Requests a list of dates for a date range and a policy type. iBegin, iEnd and ePolicyType are
 * encoded as tags 0, 1 and 2 and read back in the same order, and Display prints them likewise.
 * All three fields are plain ints that default to 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class HisSecPolicyDateListReq : ProtocolStruct
    {

        public HisSecPolicyDateListReq()
        {
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        public int iBegin
        {
            get
            {
                return m_iBegin;
            }
            set
            {
                // No order between iBegin and iEnd is checked, so a range with iBegin greater than
                // iEnd is sent unchanged.
                m_iBegin = value;
            }
        }

        /// <summary>
        /// 终止日期
        /// </summary>
        public int iEnd
        {
            get
            {
                return m_iEnd;
            }
            set
            {
                m_iEnd = value;
            }
        }

        /// <summary>
        /// 主力大腿
        /// </summary>
        public int ePolicyType
        {
            get
            {
                return m_ePolicyType;
            }
            set
            {
                // Typed as int rather than an enum, so any number is accepted and encoded.
                m_ePolicyType = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iBegin, 0);

            _os.Write(iEnd, 1);

            // The policy type follows the two range bounds at tag 2, and ReadFrom expects it
            // there.
            _os.Write(ePolicyType, 2);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            iBegin = _is.Read(iBegin, 0, false);

            iEnd = _is.Read(iEnd, 1, false);

            ePolicyType = _is.Read(ePolicyType, 2, false);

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

            _ds.Display(iBegin, "iBegin");

            _ds.Display(iEnd, "iEnd");

            _ds.Display(ePolicyType, "ePolicyType");
        }

        /// <summary>
        /// All three fields start at 0, which is what WriteTo sends if none of them is set.
        /// </summary>
        private int m_iBegin = 0;

        private int m_iEnd = 0;

        private int m_ePolicyType = 0;

    }
}
