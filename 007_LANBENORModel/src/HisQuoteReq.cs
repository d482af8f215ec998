/*
 * Asks for one day's quotes for a set of securities. The date integer goes out at tag 0 and the
 * list of security codes at tag 1, and ReadFrom restores them from the same tags. Display prints
 * both under their property names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取某天的股票数据
	/// </summary>
    public sealed class HisQuoteReq : ProtocolStruct
    {

        public HisQuoteReq()
        {
        }

        /// <summary>
        /// 日期，格式：xxxxxxxx，获取2017年1月1日数据，值则为：20170101
        /// </summary>
        public int iDate
        {
            get
            {
                return m_iDate;
            }
            set
            {
                // No check is made that the value is a real calendar date, so an int such as
                // 20170132 is stored and sent as is.
                m_iDate = value;
            }
        }

        /// <summary>
        /// 证券列表
        /// </summary>
        public List<string> vDtSecCode
        {
            get
            {
                // Null until assigned. An empty list and a null list are different states here.
                return m_vDtSecCode;
            }
            set
            {
                m_vDtSecCode = value;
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

            // The write and read tags for the code list are both 1, and they must change together.
            _os.Write(vDtSecCode, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            iDate = _is.Read(iDate, 0, false);

            vDtSecCode = _is.Read(vDtSecCode, 1, false);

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

            _ds.Display(vDtSecCode, "vDtSecCode");
        }

        private int m_iDate = 0;

        private List<string> m_vDtSecCode = null;

    }
}
