/*
 * Holds a single help tip, made of a numeric identifier, the text shown and an icon address, and
 * moves it through the tagged protocol stream as tags 0, 1 and 2. HelpOfScene keeps a list of
 * these, so each tip travels inside its scene's tag 2 list. Display writes the three fields in the
 * same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 帮助Tips的协议
	/// </summary>
    public sealed class HelpTips : ProtocolStruct
    {

        public HelpTips()
        {
        }

        /// <summary>
        /// 提示唯一标识
        /// </summary>
        public int iID
        {
            get
            {
                return m_iID;
            }
            set
            {
                // Any int is accepted, and nothing here enforces that identifiers are unique
                // within a scene.
                m_iID = value;
            }
        }

        /// <summary>
        /// 提示语
        /// </summary>
        public string sContent
        {
            get
            {
                return m_sContent;
            }
            set
            {
                m_sContent = value;
            }
        }

        /// <summary>
        /// icon url
        /// </summary>
        public string sIconUrl
        {
            get
            {
                return m_sIconUrl;
            }
            set
            {
                m_sIconUrl = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Field order and tag numbers mirror ReadFrom: iID is tag 0, sContent tag 1 and
            // sIconUrl tag 2.
            _os.Write(iID, 0);

            _os.Write(sContent, 1);

            _os.Write(sIconUrl, 2);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // Reading in tag order 0, 1, 2 matches the order WriteTo uses.
            iID = _is.Read(iID, 0, false);

            sContent = _is.Read(sContent, 1, false);

            sIconUrl = _is.Read(sIconUrl, 2, false);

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

            _ds.Display(iID, "iID");

            _ds.Display(sContent, "sContent");

            _ds.Display(sIconUrl, "sIconUrl");
        }

        /// <summary>
        /// Zero is the identifier until a value is set or decoded.
        /// </summary>
        private int m_iID = 0;

        /// <summary>
        /// Both strings start as empty strings rather than null.
        /// </summary>
        private string m_sContent = string.Empty;

        private string m_sIconUrl = string.Empty;

    }
}
