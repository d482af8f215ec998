/*
 * Carries a list of security entries together with subject and group lists and a version number,
 * as a protocol struct with tags 0 to 3. The vProSecInfo setter keeps that list ordered by
 * iCreateTime, newest first. ReadFrom assigns through that setter, so a decoded list is already
 * sorted when read back.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public sealed class ProSecInfoList : ProtocolStruct
    {
        private List<ProSecInfo> _vProSecInfo;
        private List<SubjectInfo> _vSubjectInfo;
        private int _iVersion;
        private List<GroupInfo> _vGroupInfo;

        public int iVersion
        {
            get
            {
                return this._iVersion;
            }
            set
            {
                this._iVersion = value;
            }
        }

        public List<GroupInfo> vGroupInfo
        {
            get
            {
                return this._vGroupInfo;
            }
            set
            {
                this._vGroupInfo = value;
            }
        }

        public List<ProSecInfo> vProSecInfo
        {
            get
            {
                return this._vProSecInfo;
            }
            set
            {
                // Stores a new sorted list, not the caller's list. Later changes to the passed
                // list are not seen, and items added through the getter are not re-sorted.
                // OrderByDescending is stable, so entries with equal times keep their input order.
                // For example, create times 5, 9, 7 are stored as 9, 7, 5, and null stays null.
                this._vProSecInfo = ((value != null) ? value.OrderByDescending<ProSecInfo, int>(x => x.iCreateTime).ToList<ProSecInfo>() : null);
            }
        }

        public List<SubjectInfo> vSubjectInfo
        {
            get
            {
                return this._vSubjectInfo;
            }
            set
            {
                this._vSubjectInfo = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<ProSecInfo>(this.vProSecInfo, "vProSecInfo");
            displayer.Display<SubjectInfo>(this.vSubjectInfo, "vSubjectInfo");
            displayer.Display(this.iVersion, "iVersion");
            displayer.Display<GroupInfo>(this.vGroupInfo, "vGroupInfo");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vProSecInfo = _is.Read<ProSecInfo>(this.vProSecInfo, 0, false);
            this.vSubjectInfo = _is.Read<SubjectInfo>(this.vSubjectInfo, 1, false);
            this.iVersion = _is.Read(this.iVersion, 2, false);
            this.vGroupInfo = _is.Read<GroupInfo>(this.vGroupInfo, 3, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(_os);
            // Writes vProSecInfo in its stored, sorted order rather than the order it was supplied
            // in.
            stream.Write<ProSecInfo>(this.vProSecInfo, 0);
            stream.Write<SubjectInfo>(this.vSubjectInfo, 1);
            stream.Write(this.iVersion, 2);
            stream.Write<GroupInfo>(this.vGroupInfo, 3);
        }
    }
}
