/*
 * Answers a historical chip distribution request with a list of ChipDistRsp entries, two
 * descriptive strings, a nested BackTraceRs and a maximum day count, encoded at tags 0 to 4.
 * ReadFrom walks the same tags in the same order. The list and the scalars are read by passing
 * their current value, while BackTraceRs uses the type-only generic overload. Display prints all
 * five fields in tag order, nesting the list and the BackTraceRs beneath their names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// 历史筹码分布
	/// </summary>
    public sealed class HisChipDistRsp : ProtocolStruct
    {

        public HisChipDistRsp()
        {
        }

        /// <summary>
        /// 筹码分布
        /// </summary>
        public List<ChipDistRsp> vtChipDistRsp
        {
            get
            {
                // Null until assigned or decoded, so check it before counting entries.
                return m_vtChipDistRsp;
            }
            set
            {
                m_vtChipDistRsp = value;
            }
        }

        /// <summary>
        /// 换手描述
        /// </summary>
        public string sChangeDesc
        {
            get
            {
                return m_sChangeDesc;
            }
            set
            {
                m_sChangeDesc = value;
            }
        }

        /// <summary>
        /// 回溯请求
        /// </summary>
        public BackTraceRs stBackTraceRs
        {
            get
            {
                return m_stBackTraceRs;
            }
            set
            {
                // Starts null, so a response built without setting it passes null to Write at tag
                // 2.
                m_stBackTraceRs = value;
            }
        }

        /// <summary>
        /// 最大显示的天数
        /// </summary>
        public int iShowMaxDay
        {
            get
            {
                return m_iShowMaxDay;
            }
            set
            {
                // Stored as given; nothing here ties it to the number of entries in vtChipDistRsp.
                m_iShowMaxDay = value;
            }
        }

        /// <summary>
        /// 主流变化描述
        /// </summary>
        public string sMainChgDesc
        {
            get
            {
                return m_sMainChgDesc;
            }
            set
            {
                m_sMainChgDesc = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tags 0 to 4 form the layout of this type on the stream. A new field needs an unused
            // tag, the same one in both WriteTo and ReadFrom.
            _os.Write(vtChipDistRsp, 0);

            _os.Write(sChangeDesc, 1);

            _os.Write(stBackTraceRs, 2);

            _os.Write(iShowMaxDay, 3);

            _os.Write(sMainChgDesc, 4);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            vtChipDistRsp = _is.Read(vtChipDistRsp, 0, false);

            sChangeDesc = _is.Read(sChangeDesc, 1, false);

            // The previous BackTraceRs is discarded and replaced by the decoder's result for tag
            // 2.
            stBackTraceRs = _is.Read<BackTraceRs>(2, false);

            iShowMaxDay = _is.Read(iShowMaxDay, 3, false);

            sMainChgDesc = _is.Read(sMainChgDesc, 4, false);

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
            // Display order follows tag order, so the printed layout matches the encoded one.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtChipDistRsp, "vtChipDistRsp");

            _ds.Display(sChangeDesc, "sChangeDesc");

            _ds.Display(stBackTraceRs, "stBackTraceRs");

            _ds.Display(iShowMaxDay, "iShowMaxDay");

            _ds.Display(sMainChgDesc, "sMainChgDesc");
        }

        private List<ChipDistRsp> m_vtChipDistRsp = null;

        private string m_sChangeDesc = string.Empty;

        private BackTraceRs m_stBackTraceRs = null;

        private int m_iShowMaxDay = 0;

        /// <summary>
        /// Both description strings start empty rather than null.
        /// </summary>
        private string m_sMainChgDesc = string.Empty;

    }
}
