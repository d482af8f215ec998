/*
 * Carries a list of security code strings and a UserInfo as a ProtocolStruct. WriteTo puts the
 * list under tag 0 and the user info under tag 1. ReadFrom reads those same tags back into the
 * properties, and Display prints both fields in that order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionDetailReq : ProtocolStruct
    {
        public AdditionDetailReq()
        {
        }

        /// <summary>
        /// Null until it is assigned or filled by ReadFrom; WriteTo passes whatever reference is
        /// held here, including null, to the encode stream.
        /// </summary>
        public List<string> vDtSecCode
        {
            get
            {
                return this.dtSecCodeList;
            }
            set
            {
                this.dtSecCodeList = value;
            }
        }

        public UserInfo stUserInfo
        {
            get
            {
                return this.userInfo;
            }
            set
            {
                this.userInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<string>(this.vDtSecCode, 0);
            stream.Write(this.stUserInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is handed to Read, and the returned list replaces it. Tags 0 and 1
            // here match the tags used in WriteTo, so a write followed by a read fills the same
            // properties.
            this.vDtSecCode = _is.Read<string>(this.vDtSecCode, 0, false);
            this.stUserInfo = _is.Read<UserInfo>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<string>(this.vDtSecCode, l.ej(1628062474));
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
        }

        private List<string> dtSecCodeList;

        private UserInfo userInfo;
    }
}
