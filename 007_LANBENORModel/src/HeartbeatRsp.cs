using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///  心跳响应
	/// </summary>
    public sealed class HeartbeatRsp : ProtocolStruct
    {

        /// <summary>
        /// Heartbeat reply carrying only a return code, written as tag 0; the server's meaning of
        /// each code is decided outside this type.
        /// </summary>
        public HeartbeatRsp()
        {
        }

        /// <summary>
        /// return code
        /// </summary>
        public int iCode
        {
            get
            {
                return m_iCode;
            }
            set
            {
                m_iCode = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag 0 must match the tag used in ReadFrom; changing it breaks decoding of existing
            // peers.
            _os.Write(iCode, 0);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The current value is passed in as the fallback, so a missing optional tag leaves
            // iCode at its default of 0.
            iCode = _is.Read(iCode, 0, false);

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

            _ds.Display( iCode, "iCode");
        }

        /// <summary>
        /// Stays 0 until set or decoded, so an unset reply reads as code 0.
        /// </summary>
        private int m_iCode = 0;

    }
}
