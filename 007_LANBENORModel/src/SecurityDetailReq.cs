/*
 * Request that names a security by sDtSecCode, together with a UserInfo and a version number.
 * WriteTo encodes stUserInfo, sDtSecCode and iVersion under tags 0, 1 and 2. ReadFrom decodes them
 * from the same tags, and Display prints them in that order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecurityDetailReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null until it is assigned or replaced by ReadFrom.
        /// </summary>
        private UserInfo stUserInfoField;
        /// <summary>
        /// Declared before sDtSecCodeField yet encoded after it, at tag 2. The tag numbers in
        /// WriteTo and ReadFrom fix its place on the wire, not the field order.
        /// </summary>
        private int iVersionField;
        private string sDtSecCodeField = string.Empty;
        public SecurityDetailReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return this.stUserInfoField;
            }
            set
            {
                this.stUserInfoField = value;
            }
        }

        public string sDtSecCode
        {
            get
            {
                return this.sDtSecCodeField;
            }
            set
            {
                this.sDtSecCodeField = value;
            }
        }

        public int iVersion
        {
            get
            {
                return this.iVersionField;
            }
            set
            {
                this.iVersionField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sDtSecCode, 1);
            stream.Write(this.iVersion, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read without passing the current value, so the object returned for tag 0
            // replaces any reference held before.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.iVersion = _is.Read(this.iVersion, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.iVersion, "iVersion");
        }
    }
}
