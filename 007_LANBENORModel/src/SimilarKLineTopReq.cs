/*
 * Builds a request from user info, an app id string, two int selectors and a wanted count, encoded
 * under tags 0 to 4. eSimilarType and eSimilarPeriod share their names with fields of
 * SimilarKLineKey but sit at tags 2 and 3 here instead of 1 and 2. Display prints the five fields
 * by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股相似top请求
    /// </summary>
    public sealed class SimilarKLineTopReq:ProtocolStruct
    {
        public SimilarKLineTopReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public string sAppId
        {
            get { return m_sAppId; }
            set { m_sAppId = value; }
        }

        public int eSimilarType
        {
            get { return m_eSimilarType; }
            set { m_eSimilarType = value; }
        }

        public int eSimilarPeriod
        {
            get { return m_eSimilarPeriod; }
            set { m_eSimilarPeriod = value; }
        }

        public int iWantNum
        {
            get { return m_iWantNum; }
            set { m_iWantNum = value; }
        }

        /// <summary>
        /// stUserInfo is the only field without an initializer, so it is null until assigned or
        /// read.
        /// </summary>
        private UserInfo m_stUserInfo;
        private string m_sAppId = string.Empty;
        private int m_eSimilarType;
        private int m_eSimilarPeriod;
        /// <summary>
        /// This is the only field with a non-zero default: a new request asks for 10 unless
        /// iWantNum is set, and WriteTo sends that 10 at tag 4.
        /// </summary>
        private int m_iWantNum = 10;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(stUserInfo, 0);
            encodes.Write(sAppId, 1);
            encodes.Write(eSimilarType, 2);
            encodes.Write(eSimilarPeriod, 3);
            encodes.Write(iWantNum, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sAppId = _is.Read(sAppId, 1, false);
            eSimilarType = _is.Read(eSimilarType, 2, false);
            eSimilarPeriod = _is.Read(eSimilarPeriod, 3, false);
            // The read result replaces the default of 10, and passing the current value picks the
            // int overload of Read.
            iWantNum = _is.Read(iWantNum, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, "stUserInfo");
            displayer.Display(sAppId, "sAppId");
            displayer.Display(eSimilarType, "eSimilarType");
            displayer.Display(eSimilarPeriod, "eSimilarPeriod");
            displayer.Display(iWantNum, "iWantNum");
        }
    }
}
