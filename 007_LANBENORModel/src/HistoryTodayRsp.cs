/*
 * Carries a history-of-the-day reply at tags 0 to 4: a sub-command code, a list title, a list of
 * HistoryNode items, a list of HistoryTodayDetail items and a request type. ReadFrom restores the
 * five fields in the same tag order. Display prints all five in tag order, nesting both lists
 * under their names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// 今日历史
	/// </summary>
    public sealed class HistoryTodayRsp : ProtocolStruct
    {

        public HistoryTodayRsp()
        {
        }

        /// <summary>
        /// 子命令
        /// </summary>
        public int eSubCmd
        {
            get
            {
                return m_eSubCmd;
            }
            set
            {
                // Any int is stored, and this class gives the values no meaning of its own.
                m_eSubCmd = value;
            }
        }

        /// <summary>
        /// 列表标题
        /// </summary>
        public string sListTitle
        {
            get
            {
                return m_sListTitle;
            }
            set
            {
                m_sListTitle = value;
            }
        }

        /// <summary>
        /// 结点列表，暂时用于宏观或A股
        /// </summary>
        public List<HistoryNode> vHistoryNode
        {
            get
            {
                return m_vHistoryNode;
            }
            set
            {
                // Stores the caller's list reference. Both lists start null and stay null until
                // they are set or decoded.
                m_vHistoryNode = value;
            }
        }

        /// <summary>
        /// 二级详细信息，暂时用于宏观或A股
        /// </summary>
        public List<HistoryTodayDetail> vHistoryDetail
        {
            get
            {
                return m_vHistoryDetail;
            }
            set
            {
                // Nothing links entries here to entries in vHistoryNode by position or count.
                m_vHistoryDetail = value;
            }
        }

        /// <summary>
        /// 请求类型
        /// </summary>
        public int eRequestType
        {
            get
            {
                return m_eRequestType;
            }
            set
            {
                // Unlike the other int fields here, this one does not start at 0; its default is
                // set on the backing field.
                m_eRequestType = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tags run from 0 to 4 in field order, and ReadFrom follows the same sequence. A new
            // field must take an unused tag on both sides.
            _os.Write(eSubCmd, 0);

            _os.Write(sListTitle, 1);

            _os.Write(vHistoryNode, 2);

            _os.Write(vHistoryDetail, 3);

            _os.Write(eRequestType, 4);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            eSubCmd = _is.Read(eSubCmd, 0, false);

            sListTitle = _is.Read(sListTitle, 1, false);

            vHistoryNode = _is.Read(vHistoryNode, 2, false);

            // The detail list is read from tag 3, just after the node list at tag 2.
            vHistoryDetail = _is.Read(vHistoryDetail, 3, false);

            eRequestType = _is.Read(eRequestType, 4, false);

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

            _ds.Display(eSubCmd, "eSubCmd");

            _ds.Display(sListTitle, "sListTitle");

            _ds.Display(vHistoryNode, "vHistoryNode");

            _ds.Display(vHistoryDetail, "vHistoryDetail");

            _ds.Display(eRequestType, "eRequestType");
        }

        private int m_eSubCmd = 0;

        private string m_sListTitle = string.Empty;

        private List<HistoryNode> m_vHistoryNode = null;

        private List<HistoryTodayDetail> m_vHistoryDetail = null;

        /// <summary>
        /// Defaults to 13000 rather than 0, so an instance whose eRequestType is never assigned
        /// still writes 13000 at tag 4.
        /// </summary>
        private int m_eRequestType = 13000;

    }
}
