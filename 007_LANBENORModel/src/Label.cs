/*
 * Small record of two integers and a name. It is serialised with tags 0 to 2 and printed in the
 * same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Label : ProtocolStruct
    {
        public Label()
        {
        }

        /// <summary>
        /// iType and iID are both plain ints with no range check. A new instance sends zero for
        /// each.
        /// </summary>
        private int _iType;

        public int iType
        {
            get { return _iType; }
            set
            {
                _iType = value;
            }
        }

        private int _iID;

        public int iID
        {
            get { return _iID; }
            set
            {
                _iID = value;
            }
        }

        private string _sName = string.Empty;

        public string sName
        {
            get { return _sName; }
            set
            {
                _sName = value;
            }
        }


        /// <summary>
        /// These tags match ReadFrom one for one. Changing a number on one side only would send
        /// values into the wrong fields when they are decoded.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iType, 0);

            _os.Write(iID, 1);

            _os.Write(sName, 2);
        }

        /// <summary>
        /// Assigns each Read result back in tag order. The name starts as an empty string before
        /// decoding.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);

            iID = _is.Read(iID, 1, false);

            sName = _is.Read(sName, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iType, l.ej(1628063021));

            _ds.Display(iID, l.ej(1628066776));

            _ds.Display(sName, l.ej(1628063546));
        }

    }
}
