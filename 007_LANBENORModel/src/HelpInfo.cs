/*
 * Carries help prompts grouped by scene as a single list at tag 0. WriteTo and ReadFrom must agree
 * on that tag, and Display prints the same list under its property name.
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
    public sealed class HelpInfo : ProtocolStruct
    {

        public HelpInfo()
        {
        }

        /// <summary>
        /// 按场景的提示
        /// </summary>
        public List<HelpOfScene> vcHelpOfScene
        {
            // Returns null until a list is assigned or decoded, so callers must check before
            // iterating.
            get
            {
                return m_vcHelpOfScene;
            }
            set
            {
                // Stores the caller's list reference itself, so later changes to that list show up
                // here and in the next WriteTo.
                m_vcHelpOfScene = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vcHelpOfScene, 0);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The field is replaced by what the decoder returns for tag 0, and the current list is
            // passed in along with the tag.
            vcHelpOfScene = _is.Read(vcHelpOfScene, 0, false);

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

            _ds.Display(vcHelpOfScene, "vcHelpOfScene");
        }

        private List<HelpOfScene> m_vcHelpOfScene = null;

    }
}
