/*
 * Gathers a user summary of twelve fields. These include two nested structures (UserInfo at tag 0
 * and DtPrivi4YXT at tag 10), a dictionary from int to string at tag 4, and several long
 * timestamps. ReadFrom decodes tags 0 to 11 in order, WriteTo encodes the same tags, and Display
 * prints them in that order. Only sInviteCode gets a default, so stUserInfo, mPrivi and stYXTPrivi
 * stay null until decoded or set.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointUserInfo : ProtocolStruct
    {
        public AccuPointUserInfo()
        {
            this.sInviteCode = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // The nested structures and the map use generic Display overloads, matching the
            // overload families used for them in ReadFrom and WriteTo.
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
            displayer.Display(this.sInviteCode, l.ej(1628063708));
            displayer.Display(this.lCodeTimeStamp, l.ej(1628063690));
            displayer.Display(this.iAccuPoints, l.ej(1628063669));
            displayer.Display<int, string>(this.mPrivi, l.ej(1628063651));
            displayer.Display(this.lBindPhoneTimeStamp, l.ej(1628063638));
            displayer.Display(this.lRegisterTimeStamp, l.ej(1628063356));
            displayer.Display(this.iUserType, l.ej(1628064563));
            displayer.Display(this.lMemberStartTime, l.ej(1628063331));
            displayer.Display(this.lMemberEndTime, l.ej(1628063308));
            displayer.Display<DtPrivi4YXT>(this.stYXTPrivi, l.ej(1628063287));
            displayer.Display(this.lCommitEvalTimeStamp, l.ej(1628063270));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both nested structures are read with the overload that takes only the tag and flag.
            // Unlike the other fields, no current value is passed in, and the returned object
            // replaces the property.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sInviteCode = _is.Read(this.sInviteCode, 1, false);
            this.lCodeTimeStamp = _is.Read(this.lCodeTimeStamp, 2, false);
            this.iAccuPoints = _is.Read(this.iAccuPoints, 3, false);
            // The map is read with the two-type generic overload, passing the existing mPrivi,
            // which is null on a fresh object.
            this.mPrivi = _is.Read<int, string>(this.mPrivi, 4, false);
            this.lBindPhoneTimeStamp = _is.Read(this.lBindPhoneTimeStamp, 5, false);
            this.lRegisterTimeStamp = _is.Read(this.lRegisterTimeStamp, 6, false);
            this.iUserType = _is.Read(this.iUserType, 7, false);
            this.lMemberStartTime = _is.Read(this.lMemberStartTime, 8, false);
            this.lMemberEndTime = _is.Read(this.lMemberEndTime, 9, false);
            this.stYXTPrivi = _is.Read<DtPrivi4YXT>(10, false);
            this.lCommitEvalTimeStamp = _is.Read(this.lCommitEvalTimeStamp, 11, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            // stUserInfo and stYXTPrivi are written with the plain Write call, while mPrivi at tag
            // 4 is written with explicit int and string type arguments.
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sInviteCode, 1);
            stream.Write(this.lCodeTimeStamp, 2);
            stream.Write(this.iAccuPoints, 3);
            stream.Write<int, string>(this.mPrivi, 4);
            stream.Write(this.lBindPhoneTimeStamp, 5);
            stream.Write(this.lRegisterTimeStamp, 6);
            stream.Write(this.iUserType, 7);
            stream.Write(this.lMemberStartTime, 8);
            stream.Write(this.lMemberEndTime, 9);
            stream.Write(this.stYXTPrivi, 10);
            stream.Write(this.lCommitEvalTimeStamp, 11);
        }

        public UserInfo stUserInfo { get; set; }

        public string sInviteCode { set; get; }

        public long lCodeTimeStamp { set; get; }

        public int iAccuPoints { set; get; }

        public Dictionary<int, string> mPrivi { set; get; }

        public long lBindPhoneTimeStamp { set; get; }

        public long lRegisterTimeStamp { set; get; }

        public int iUserType { set; get; }

        public long lMemberStartTime { set; get; }

        public long lMemberEndTime { set; get; }

        public DtPrivi4YXT stYXTPrivi { set; get; }

        public long lCommitEvalTimeStamp { get; set; }
    }
}
