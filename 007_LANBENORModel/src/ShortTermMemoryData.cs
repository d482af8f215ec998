/*
 * Bundles two lists of SessionRecord and two nested structs, UserLbsData and UserCaidanData, into
 * one protocol struct under tags 0 to 3. WriteTo and ReadFrom must keep the same tag for each
 * member, and Display prints all four in tag order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ShortTermMemoryData : ProtocolStruct
    {
        /// <summary>
        /// All four members start null, and nothing here creates them, so code that reads them
        /// before ReadFrom or a setter has run sees null.
        /// </summary>
        private List<LANBENOR.Model.SessionRecord> vecFrontSession_ = null;
        private List<LANBENOR.Model.SessionRecord> vecBackSession_ = null;
        private LANBENOR.Model.UserLbsData stUserLbs_ = null;
        private LANBENOR.Model.UserCaidanData stUserCaidanData_ = null;
        public ShortTermMemoryData()
        {
        }
        public List<LANBENOR.Model.SessionRecord> vecFrontSession { get { return vecFrontSession_; } set { vecFrontSession_ = value; } }
        public List<LANBENOR.Model.SessionRecord> vecBackSession { get { return vecBackSession_; } set { vecBackSession_ = value; } }
        public LANBENOR.Model.UserLbsData stUserLbs { get { return stUserLbs_; } set { stUserLbs_ = value; } }
        public LANBENOR.Model.UserCaidanData stUserCaidanData { get { return stUserCaidanData_; } set { stUserCaidanData_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vecFrontSession, 0);
            os.Write(this.vecBackSession, 1);
            os.Write(this.stUserLbs, 2);
            os.Write(this.stUserCaidanData, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vecFrontSession = _is.Read(this.vecFrontSession, 0, false);
            this.vecBackSession = _is.Read(this.vecBackSession, 1, false);
            // The nested structs are read through the generic Read<T> with only a tag and the
            // flag, while the lists pass their current value the way the scalar fields in other
            // models do.
            this.stUserLbs = _is.Read<LANBENOR.Model.UserLbsData>(2, false);
            this.stUserCaidanData = _is.Read<LANBENOR.Model.UserCaidanData>(3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.vecFrontSession, "vecFrontSession");
            displayer.Display(this.vecBackSession, "vecBackSession");
            displayer.Display(this.stUserLbs, "stUserLbs");
            displayer.Display(this.stUserCaidanData, "stUserCaidanData");
        }
    }
}
