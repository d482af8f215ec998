/*
 * Carries a request made of user info, an int type selector and a list of security code strings,
 * encoded under tags 0 to 2. ReadFrom mirrors WriteTo tag for tag, and Display prints the same
 * fields by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 相似历史时段请求
    /// </summary>
    public sealed class SimilarKLineReq:ProtocolStruct
    {
        public SimilarKLineReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public int eSimilarKLineType
        {
            get { return m_eSimilarKLineType; }
            set { m_eSimilarKLineType = value; }
        }

        public List<string> vDtSecCode
        {
            get { return m_vDtSecCode; }
            set { m_vDtSecCode = value; }
        }

        /// <summary>
        /// The user info and the code list start as null, so the int selector, at 0, is the only
        /// field with a value on a new request.
        /// </summary>
        private UserInfo m_stUserInfo;
        private int m_eSimilarKLineType;
        private List<string> m_vDtSecCode;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(stUserInfo, 0);
            encodes.Write(eSimilarKLineType, 1);
            encodes.Write(vDtSecCode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read through the generic Read overload with a type argument
            // instead of by passing the current field, unlike the int and list reads below.
            stUserInfo = _is.Read<UserInfo>(0, false);
            eSimilarKLineType = _is.Read(eSimilarKLineType, 1, false);
            vDtSecCode = _is.Read(vDtSecCode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, "stUserInfo");
            displayer.Display(eSimilarKLineType, "eSimilarKLineType");
            displayer.Display(vDtSecCode, "vDtSecCode");
        }
    }
}
