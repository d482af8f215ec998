/*
 * Requests the historical chip distribution for one security. The user block, the security code, a
 * start position and the number of entries wanted go out as tags 0 to 3, and ReadFrom reads them
 * back in the same order. Unlike the scalar fields, the nested UserInfo is decoded with the
 * type-only generic Read overload, so its old value is not passed to the decoder. Display prints
 * all four fields, nesting the user block under its name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 历史筹码分布
	/// </summary>
    public sealed class HisChipDistReq : ProtocolStruct
    {

        public HisChipDistReq()
        {
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return m_stUserInfo;
            }
            set
            {
                // Stores the reference as given. The field starts as null, so a request built
                // without it passes null to Write at tag 0.
                m_stUserInfo = value;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return m_sDtSecCode;
            }
            set
            {
                m_sDtSecCode = value;
            }
        }

        /// <summary>
        /// The start position is sent at tag 2. It defaults to 0 and passes through unchanged, with
        /// no range check here.
        /// </summary>
        public int iStartxh
        {
            get
            {
                return m_iStartxh;
            }
            set
            {
                m_iStartxh = value;
            }
        }

        /// <summary>
        /// 客户端希望获取的历史数据量
        /// </summary>
        public int iWantnum
        {
            // No bound is applied, so a zero or negative count is sent at tag 3 exactly as given.
            get
            {
                return m_iWantnum;
            }
            set
            {
                m_iWantnum = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(stUserInfo, 0);

            _os.Write(sDtSecCode, 1);

            _os.Write(iStartxh, 2);

            _os.Write(iWantnum, 3);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The UserInfo decoded from tag 0 replaces the field outright; the previous object is
            // not reused.
            stUserInfo = _is.Read<UserInfo>(0, false);

            sDtSecCode = _is.Read(sDtSecCode, 1, false);

            iStartxh = _is.Read(iStartxh, 2, false);

            iWantnum = _is.Read(iWantnum, 3, false);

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

            _ds.Display(stUserInfo, "stUserInfo");

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(iStartxh, "iStartxh");

            _ds.Display(iWantnum, "iWantnum");
        }

        private UserInfo m_stUserInfo = null;

        private string m_sDtSecCode = string.Empty;

        private int m_iStartxh = 0;

        private int m_iWantnum = 0;

    }
}
