/*
 * Carries the date the data was actually taken from at tag 0 and a list of SecPolicyNXInfo entries
 * at tag 1. WriteTo, ReadFrom and Display all handle the two fields in that order. Its shape
 * matches HisSecPolicyDKInfoRsp except for the element type of the list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

    public sealed class HisSecPolicyNXInfoRsp : ProtocolStruct
    {

        /// <summary>
        /// Starts with date 0 and a null list.
        /// </summary>
        public HisSecPolicyNXInfoRsp()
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
        /// 牛熊信息
        /// </summary>
        public List<SecPolicyNXInfo> vNSecPolicy
        {
            get
            {
                // Returns null until a list is set or decoded.
                return m_vNSecPolicy;
            }
            set
            {
                m_vNSecPolicy = value;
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

            // Tag 1 holds the list in both directions, so keep it in step with the read below.
            _os.Write(vNSecPolicy, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            iDate = _is.Read(iDate, 0, false);

            // The returned list replaces the field.
            vNSecPolicy = _is.Read(vNSecPolicy, 1, false);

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

            // Both fields are printed under their property names.
            _ds.Display(vNSecPolicy, "vNSecPolicy");
        }

        private int m_iDate = 0;

        /// <summary>
        /// Null until set, so check it before iterating.
        /// </summary>
        private List<SecPolicyNXInfo> m_vNSecPolicy = null;

    }
}
