/*
 * Describes the help for one scene: its name, an icon address and a list of HelpTips items,
 * written at tags 0 to 2 and read back with the same tags in the same order. The tips are nested
 * inside the scene as the list at tag 2. Display emits the three fields in tag order under their
 * property names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// 帮助提示的协议
	/// </summary>
    public sealed class HelpOfScene : ProtocolStruct
    {

        public HelpOfScene()
        {
        }

        /// <summary>
        /// 场景名
        /// </summary>
        public string sScene
        {
            get
            {
                return m_sScene;
            }
            set
            {
                // Accepts null even though the field starts as an empty string, so a null scene
                // name can reach WriteTo.
                m_sScene = value;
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
        /// 具体帮助内容
        /// </summary>
        public List<HelpTips> vcHelpContet
        {
            get
            {
                // Null until set or decoded, unlike the two string fields, which start empty.
                return m_vcHelpContet;
            }
            set
            {
                m_vcHelpContet = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sScene, 0);

            _os.Write(sIconUrl, 1);

            // Tag 2 must stay equal to the tag used for vcHelpContet in ReadFrom below and in any
            // peer that decodes this structure.
            _os.Write(vcHelpContet, 2);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sScene = _is.Read(sScene, 0, false);

            sIconUrl = _is.Read(sIconUrl, 1, false);

            // The current list is passed in with its tag, and the result is assigned back to the
            // property.
            vcHelpContet = _is.Read(vcHelpContet, 2, false);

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

            _ds.Display(sScene, "sScene");

            _ds.Display(sIconUrl, "sIconUrl");

            _ds.Display(vcHelpContet, "vcHelpContet");
        }

        private string m_sScene = string.Empty;

        private string m_sIconUrl = string.Empty;

        private List<HelpTips> m_vcHelpContet = null;

    }
}
