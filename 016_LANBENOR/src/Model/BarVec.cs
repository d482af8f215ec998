/*
 * Wraps a list of Bar records so the whole list travels as one field under tag 0 of the protocol
 * stream and is displayed as a single named field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class BarVec : ProtocolStruct
    {
        public BarVec()
        {
        }

        /// <summary>
        /// Stays null until it is set or read; nothing in this class creates an empty list.
        /// </summary>
        private List<Bar> m_vcBar;

        public List<Bar> vcBar
        {
            get
            {
                return m_vcBar;
            }
            set
            {
                m_vcBar = value;
            }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcBar, 0);
        }

        /// <summary>
        /// The list is read with false as the required flag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcBar = _is.Read(vcBar, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcBar, "vcBar");
        }
        #endregion
    }
}
