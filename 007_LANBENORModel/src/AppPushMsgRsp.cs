/*
 * Response carrying a return code, a next-interval value, a message version string and a list of
 * DtPushData, under tags 0 to 3. WriteTo and ReadFrom walk the fields in that tag order, and
 * Display shows the same four by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AppPushMsgRsp : ProtocolStruct
    {
        public AppPushMsgRsp()
        {
        }
        private int __iRet = 0;
        /// <summary>
        /// Property for iRet.
        /// </summary>
        public int iRet
        {
            get { return __iRet; }
            set { __iRet = value; }
        }
        /// <summary>
        /// Declared long but sent with WriteUInt32 and read with ReadUInt32, so its wire range is
        /// the unsigned 32-bit one; a long covers all of it, for example 4000000000, which an int
        /// could not hold.
        /// </summary>
        private long __iNextInterval = 0;
        /// <summary>
        /// Property for iNextInterval.
        /// </summary>
        public long iNextInterval
        {
            get { return __iNextInterval; }
            set { __iNextInterval = value; }
        }
        private string __sMsgVer = "";
        /// <summary>
        /// Property for sMsgVer.
        /// </summary>
        public string sMsgVer
        {
            get { return __sMsgVer; }
            set { __sMsgVer = value; }
        }
        /// <summary>
        /// Null until set or read, whereas sMsgVer starts as an empty string.
        /// </summary>
        private List<DtPushData> __vDtPushData = default(List<DtPushData>);
        /// <summary>
        /// Property for vDtPushData.
        /// </summary>
        public List<DtPushData> vDtPushData
        {
            get { return __vDtPushData; }
            set { __vDtPushData = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
            _os.WriteUInt32(iNextInterval, 1);
            _os.Write(sMsgVer, 2);
            _os.Write(vDtPushData, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // iRet is read with the plain int overload under tag 0, the same tag WriteTo used.
            iRet = _is.Read(iRet, 0, false);
            iNextInterval = _is.ReadUInt32(iNextInterval, 1, false);
            sMsgVer = _is.Read(sMsgVer, 2, false);
            vDtPushData = _is.Read(vDtPushData, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRet, "iRet");
            _ds.Display(iNextInterval, "iNextInterval");
            _ds.Display(sMsgVer, "sMsgVer");
            _ds.Display(vDtPushData, "vDtPushData");
        }
    }
}
