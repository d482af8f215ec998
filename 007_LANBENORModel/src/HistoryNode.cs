/*
 * Holds one node of a history list: display text at tag 0 and a command string at tag 1.
 * HistoryTodayRsp keeps a list of these, so each node is encoded within that list. WriteTo,
 * ReadFrom and Display all treat the two strings in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 今日历史结点
	/// </summary>
    public sealed class HistoryNode : ProtocolStruct
    {

        public HistoryNode()
        {
        }

        /// <summary>
        /// 结点文字
        /// </summary>
        public string sText
        {
            get
            {
                return m_sText;
            }
            set
            {
                m_sText = value;
            }
        }

        /// <summary>
        /// 结点命令
        /// </summary>
        public string sCmd
        {
            get
            {
                return m_sCmd;
            }
            set
            {
                // The command is stored as plain text, with no parsing or validation here.
                m_sCmd = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sText, 0);

            // The command string sits at tag 1 after the text, and ReadFrom reads it from the same
            // tag.
            _os.Write(sCmd, 1);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sText = _is.Read(sText, 0, false);

            sCmd = _is.Read(sCmd, 1, false);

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

            _ds.Display(sText, "sText");

            _ds.Display(sCmd, "sCmd");
        }

        /// <summary>
        /// Both strings start empty rather than null, though the setters accept null.
        /// </summary>
        private string m_sText = string.Empty;

        private string m_sCmd = string.Empty;

    }
}
