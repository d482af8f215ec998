/*
 * Holds a plain list of integer dates at tag 0. WriteTo writes it, ReadFrom restores it and
 * Display prints it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

    public sealed class HisSecPolicyDateListRsp : ProtocolStruct
    {

        public HisSecPolicyDateListRsp()
        {
        }

        /// <summary>
        /// 日期列表
        /// </summary>
        public List<int> vDateList
        {
            get
            {
                // Null until a list is assigned or decoded.
                return m_vDateList;
            }
            set
            {
                // Keeps the reference it is given. No sorting or duplicate removal happens here,
                // so dates keep whatever order the list holds.
                m_vDateList = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vDateList, 0);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The decoded list replaces the field; the old list is passed in along with the tag.
            vDateList = _is.Read(vDateList, 0, false);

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

            _ds.Display(vDateList, "vDateList");
        }

        /// <summary>
        /// Null by default, so callers must handle a missing list.
        /// </summary>
        private List<int> m_vDateList = null;

    }
}
