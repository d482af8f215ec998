/*
 * Carries two integer ids under tags 0 and 1 and two strings under tags 2 and 3. All four pass
 * through WriteTo, ReadFrom and Display in that same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubFactorDesc : ProtocolStruct
    {
        private int m_iId;
        /// <summary>
        /// A bare int with no check that it refers to anything existing; whatever is assigned is
        /// encoded as is.
        /// </summary>
        private int m_iMainFactorId;
        private string m_sSelectionCondName = string.Empty;
        private string m_sGiftCode = string.Empty;

        public SubFactorDesc()
        {
        }

        public int iId { get { return this.m_iId; } set { this.m_iId = value; } }
        public int iMainFactorId { get { return this.m_iMainFactorId; } set { this.m_iMainFactorId = value; } }
        public string sSelectionCondName { get { return this.m_sSelectionCondName; } set { this.m_sSelectionCondName = value; } }
        public string sGiftCode { get { return this.m_sGiftCode; } set { this.m_sGiftCode = value; } }
        /// <summary>
        /// Integers go out before strings. ReadFrom must use the same tag for each field as this
        /// method, or values end up in the wrong fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iId, 0);
            ss.Write(this.m_iMainFactorId, 1);
            ss.Write(this.m_sSelectionCondName, 2);
            ss.Write(this.m_sGiftCode, 3);
        }
        /// <summary>
        /// Each Read gets the field's current value, which is zero or empty on a fresh object, and
        /// its result replaces the field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iId = _is.Read(this.m_iId, 0, false);
            this.m_iMainFactorId = _is.Read(this.m_iMainFactorId, 1, false);
            this.m_sSelectionCondName = _is.Read(this.m_sSelectionCondName, 2, false);
            this.m_sGiftCode = _is.Read(this.m_sGiftCode, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iId,"iId");
            _ds.Display(this.m_iMainFactorId,"iMainFactorId");
            _ds.Display(this.m_sSelectionCondName,"sSelectionCondName");
            _ds.Display(this.m_sGiftCode,"sGiftCode");
        }
    }
}
