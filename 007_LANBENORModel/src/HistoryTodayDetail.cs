/*
 * Holds one piece of second-level detail, a title string at tag 0 and a body string at tag 1, and
 * HistoryTodayRsp keeps a list of them. WriteTo and ReadFrom handle the two strings in the same
 * tag order, and Display prints them with their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 今日历史的详细信息
	/// </summary>
    public sealed class HistoryTodayDetail : ProtocolStruct
    {

        public HistoryTodayDetail()
        {
        }

        /// <summary>
        /// 详细标题
        /// </summary>
        public string sDetailTitle
        {
            get
            {
                return m_sDetailTitle;
            }
            set
            {
                m_sDetailTitle = value;
            }
        }

        /// <summary>
        /// 详细数据
        /// </summary>
        public string sDetail
        {
            get
            {
                return m_sDetail;
            }
            set
            {
                // The detail body is kept as one string; any structure inside it is not parsed
                // here.
                m_sDetail = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The title goes first at tag 0 and the body at tag 1, and ReadFrom must use the same
            // tags.
            _os.Write(sDetailTitle, 0);

            _os.Write(sDetail, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sDetailTitle = _is.Read(sDetailTitle, 0, false);

            // Each decoded string replaces the current one.
            sDetail = _is.Read(sDetail, 1, false);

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

            _ds.Display(sDetailTitle, "sDetailTitle");

            _ds.Display(sDetail, "sDetail");
        }

        /// <summary>
        /// Both fields start as empty strings, so an unset instance passes empty strings, not null,
        /// to WriteTo and Display.
        /// </summary>
        private string m_sDetailTitle = string.Empty;

        private string m_sDetail = string.Empty;

    }
}
