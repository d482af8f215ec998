/*
 * Serializes a record of an app id, an open type, three pairs of expected-next-time and
 * latest-message-version fields (prefixed C, P and G), a list of push data caches and a latest
 * time, in tag order 0 to 9. Every long field goes out through WriteUInt32 and comes back through
 * ReadUInt32, while the strings and the list use the general Write and Read overloads. WriteTo,
 * ReadFrom and Display must list the fields in the same way for data to round-trip and print under
 * matching names.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class Message : ProtocolStruct 
    {
        /// <summary>
        /// All four string fields start empty rather than null, and the list starts null until it
        /// is set or read.
        /// </summary>
        private string sAppIDpri = string.Empty;
        private long iOpenTypepri;
        private long iCExpectNextTimepri;
        private string sCLatestMsgVerpri = string.Empty;
        private long iPExpectNextTimepri;
        private string sPLatestMsgVerpri = string.Empty;
        private long iGExpectNextTimepri;
        private string sGLatestMsgVerpri = string.Empty;
        private List<PushDataCache> vPushDataCachepri;
        private long iLatestTimepri;
       
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write(this.sAppID, 0);
            // ReadFrom uses ReadUInt32 for the same tags 1, 2, 4, 6 and 9, so any change to the
            // write call for one of these tags needs the same change there.
            ps.WriteUInt32(this.iOpenType, 1);
            ps.WriteUInt32(this.iCExpectNextTime, 2);
            ps.Write(this.sCLatestMsgVer, 3);
            ps.WriteUInt32(this.iPExpectNextTime, 4);
            ps.Write(this.sPLatestMsgVer, 5);
            ps.WriteUInt32(this.iGExpectNextTime, 6);
            ps.Write(this.sGLatestMsgVer, 7);
            // Tag 8 carries the push data list through the generic list overload.
            ps.Write<PushDataCache>(this.vPushDataCache, 8);
            ps.WriteUInt32(this.iLatestTime, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            this.sAppID = _is.Read(this.sAppID, 0, false);
            // Each read passes the field's current value with its tag, so the reader is handed the
            // field's starting value, such as an empty string or zero on a new instance.
            this.iOpenType = _is.ReadUInt32(this.iOpenType, 1, false);
            this.iCExpectNextTime = _is.ReadUInt32(this.iCExpectNextTime, 2, false);
            this.sCLatestMsgVer = _is.Read(this.sCLatestMsgVer, 3, false);
            this.iPExpectNextTime = _is.ReadUInt32(this.iPExpectNextTime, 4, false);
            this.sPLatestMsgVer = _is.Read(this.sPLatestMsgVer, 5, false);
            this.iGExpectNextTime = _is.ReadUInt32(this.iGExpectNextTime, 6, false);
            this.sGLatestMsgVer = _is.Read(this.sGLatestMsgVer, 7, false);
            this.vPushDataCache = _is.Read<PushDataCache>(this.vPushDataCache, 8, false);
            this.iLatestTime = _is.ReadUInt32(this.iLatestTime, 9, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAppID, "sAppID");
            _ds.Display(this.iOpenType, "iOpenType");
            _ds.Display(this.iCExpectNextTime, "iCExpectNextTime");
            _ds.Display(this.sCLatestMsgVer, "sCLatestMsgVer");
            _ds.Display(this.iPExpectNextTime, "iPExpectNextTime");
            _ds.Display(this.sPLatestMsgVer, "sPLatestMsgVer");
            _ds.Display(this.iGExpectNextTime, "iGExpectNextTime");
            _ds.Display(this.sGLatestMsgVer, "sGLatestMsgVer");
            _ds.Display<PushDataCache>(this.vPushDataCache, "vPushDataCache");
            _ds.Display(this.iLatestTime, "iLatestTime");
        }

        public string sAppID { get => sAppIDpri; set => sAppIDpri = value; }
        public long  iOpenType { get => iOpenTypepri; set => iOpenTypepri = value; }
        public long iCExpectNextTime { get => iCExpectNextTimepri; set => iCExpectNextTimepri = value; }
        public string sCLatestMsgVer { get => sCLatestMsgVerpri; set => sCLatestMsgVerpri = value; }
        public long iPExpectNextTime { get => iPExpectNextTimepri; set => iPExpectNextTimepri = value; }
        public string sPLatestMsgVer { get => sPLatestMsgVerpri; set => sPLatestMsgVerpri = value; }
        public long iGExpectNextTime { get => iGExpectNextTimepri; set => iGExpectNextTimepri = value; }
        public string sGLatestMsgVer { get => sGLatestMsgVerpri; set => sGLatestMsgVerpri = value; }
        public List<PushDataCache> vPushDataCache { get => vPushDataCachepri; set => vPushDataCachepri = value; }
        public long iLatestTime { get => iLatestTimepri; set => iLatestTimepri = value; }
    }
}
