/*
 * Returns historical quotes for a single day: the date the data belongs to sits at tag 0 and a
 * list of SecHisQuote snapshots at tag 1. WriteTo and ReadFrom use the same tag order, and Display
 * prints both fields.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

    public sealed class HisQuoteRsp : ProtocolStruct
    {

        /// <summary>
        /// Both fields keep their defaults, 0 and null, until set or decoded.
        /// </summary>
        public HisQuoteRsp()
        {
        }

        /// <summary>
        /// 日期，获取哪一天的数据，该值可能和请求的值不同，它可能会被修改为交易日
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
        /// 快照
        /// </summary>
        public List<SecHisQuote> vSecHisQuote
        {
            get
            {
                // Null until set or decoded, so callers should handle both a null list and an
                // empty one.
                return m_vSecHisQuote;
            }
            set
            {
                m_vSecHisQuote = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag 0 carries the date, and ReadFrom expects it there.
            _os.Write(iDate, 0);

            _os.Write(vSecHisQuote, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            iDate = _is.Read(iDate, 0, false);

            // The returned list replaces any list held before.
            vSecHisQuote = _is.Read(vSecHisQuote, 1, false);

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

            // Printed in tag order, date first.
            _ds.Display(iDate, "iDate");

            _ds.Display(vSecHisQuote, "vSecHisQuote");
        }

        private int m_iDate = 0;

        private List<SecHisQuote> m_vSecHisQuote = null;

    }
}
