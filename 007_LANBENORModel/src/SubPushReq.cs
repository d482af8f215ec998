/*
 * Carries a subscription type, two strings and a device number under tags 0 to 3. Unlike the other
 * fields, the device number lives in a public field with a starting value of 3, and every method
 * reaches it through its property.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubPushReq : ProtocolStruct
    {
        private int m_eSubType;
        private string m_sUserAlias = string.Empty;
        private string m_sAppKey = string.Empty;
        /// <summary>
        /// Public, so code can change it directly as well as through iDevice. A new object sends 3
        /// unless one of the two paths sets another value.
        /// </summary>
        public int _iDevice = 3;

        public SubPushReq()
        {
        }

        public int eSubType { get { return this.m_eSubType; } set { this.m_eSubType = value; } }
        public string sUserAlias { get { return this.m_sUserAlias; } set { this.m_sUserAlias = value; } }
        public string sAppKey { get { return this.m_sAppKey; } set { this.m_sAppKey = value; } }
        public int iDevice { get { return this._iDevice; } set { this._iDevice = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_eSubType, 0);
            ss.Write(this.m_sUserAlias, 1);
            ss.Write(this.m_sAppKey, 2);
            ss.Write(this.iDevice, 3);
        }
        /// <summary>
        /// The current iDevice value, 3 on a fresh object, is passed to Read for tag 3, and the
        /// returned value is stored back through the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_eSubType = _is.Read(this.m_eSubType, 0, false);
            this.m_sUserAlias = _is.Read(this.m_sUserAlias, 1, false);
            this.m_sAppKey = _is.Read(this.m_sAppKey, 2, false);
            this.iDevice = _is.Read(this.iDevice, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_eSubType,"eSubType");
            _ds.Display(this.m_sUserAlias,"sUserAlias");
            _ds.Display(this.m_sAppKey,"sAppKey");
            _ds.Display(this.iDevice,"iDevice");
        }
    }
}
