/*
 * A small struct holding a minute count, a float fPoint and a string sPoint, written and read
 * under numbers 0 to 2 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QRDes : ProtocolStruct
    {
        public QRDes()
        {
        }

        /// <summary>
        /// Starts at 0, and no range is enforced.
        /// </summary>
        private int _iMinute;

        /// <summary>
        /// fPoint and sPoint are stored independently; nothing here keeps the string in step with
        /// the float.
        /// </summary>
        private float _fPoint;

        private string _sPoint = string.Empty;

        public int iMinute
        {
            get
            {
                return _iMinute;
            }
            set
            {
                _iMinute = value;
            }
        }

        public float fPoint
        {
            get
            {
                return _fPoint;
            }
            set
            {
                _fPoint = value;
            }
        }

        public string sPoint
        {
            get
            {
                return _sPoint;
            }
            set
            {
                _sPoint = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The order and numbers match ReadFrom field for field.
            _os.Write(iMinute, 0);
            _os.Write(fPoint, 1);
            _os.Write(sPoint, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iMinute = _is.Read(iMinute, 0, false);
            // The float is read by passing its current value, which selects the float overload of
            // Read.
            fPoint = _is.Read(fPoint, 1, false);
            sPoint = _is.Read(sPoint, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iMinute, "iMinute");
            _ds.Display(fPoint, "fPoint");
            _ds.Display(sPoint, "sPoint");
        }
    }
}
