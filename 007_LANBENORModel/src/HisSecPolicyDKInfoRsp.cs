/*
 * Carries, for one actual data date, a list of SecPolicyDKInfoByCode entries. The date is tag 0
 * and the list is tag 1 in both WriteTo and ReadFrom, and Display prints the two fields in that
 * order with their property names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

    public sealed class HisSecPolicyDKInfoRsp : ProtocolStruct
    {

        /// <summary>
        /// The date starts at 0 and the list at null, so a freshly built instance holds no date and
        /// no entries.
        /// </summary>
        public HisSecPolicyDKInfoRsp()
        {
        }

        /// <summary>
        /// 实际拿的那天的数据
        /// </summary>
        public int iDate
        {
            get
            {
                return m_iDate;
            }
            set
            {
                m_iDate = value;
            }
        }

        /// <summary>
        /// SecPolicyDKInfo
        /// </summary>
        public List<SecPolicyDKInfoByCode> vDSecPolicy
        {
            get
            {
                return m_vDSecPolicy;
            }
            set
            {
                // Stores the caller's list reference itself, without copying it.
                m_vDSecPolicy = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iDate, 0);

            // The whole list goes into tag 1, after the date at tag 0.
            _os.Write(vDSecPolicy, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            iDate = _is.Read(iDate, 0, false);

            // The decoder's result for tag 1 becomes the new list, and the current list is passed
            // in with the tag.
            vDSecPolicy = _is.Read(vDSecPolicy, 1, false);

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

            _ds.Display(iDate, "iDate");

            _ds.Display(vDSecPolicy, "vDSecPolicy");
        }

        /// <summary>
        /// Zero until a date is set or decoded.
        /// </summary>
        private int m_iDate = 0;

        private List<SecPolicyDKInfoByCode> m_vDSecPolicy = null;

    }
}
