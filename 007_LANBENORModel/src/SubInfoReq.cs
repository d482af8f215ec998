/*
 * Carries a list of strings, an integer subscription type, a string and an int-to-string map as
 * one protocol struct under tags 0 to 3.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubInfoReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded, as is m_mSubinfo; WriteTo hands both collections to the
        /// stream as they stand.
        /// </summary>
        private List<string> m_vDtSecCode;
        private int m_eSubType;
        private string m_sBiz = string.Empty;
        /// <summary>
        /// Keys are ints here, unlike the string keys of the map in SubDataPipeReq.
        /// </summary>
        private Dictionary<int, string> m_mSubinfo;

        public SubInfoReq()
        {
        }

        public List<string> vDtSecCode { get { return this.m_vDtSecCode; } set { this.m_vDtSecCode = value; } }
        public int eSubType { get { return this.m_eSubType; } set { this.m_eSubType = value; } }
        public string sBiz { get { return this.m_sBiz; } set { this.m_sBiz = value; } }
        public Dictionary<int, string> mSubinfo { get { return this.m_mSubinfo; } set { this.m_mSubinfo = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_vDtSecCode, 0);
            ss.Write(this.m_eSubType, 1);
            ss.Write(this.m_sBiz, 2);
            ss.Write(this.m_mSubinfo, 3);
        }
        /// <summary>
        /// Mirrors WriteTo tag for tag. The two collections are passed in as their current values,
        /// which are null on a fresh object.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_vDtSecCode = _is.Read(this.m_vDtSecCode, 0, false);
            this.m_eSubType = _is.Read(this.m_eSubType, 1, false);
            this.m_sBiz = _is.Read(this.m_sBiz, 2, false);
            this.m_mSubinfo = _is.Read(this.m_mSubinfo, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_vDtSecCode,"vDtSecCode");
            _ds.Display(this.m_eSubType,"eSubType");
            _ds.Display(this.m_sBiz,"sBiz");
            _ds.Display(this.m_mSubinfo,"mSubinfo");
        }
    }
}
