/*
 * A protocol record for one entry of a magic wave pool: a security code and name, three float
 * prices (now, previous close and trigger), and two ints for strong point and wave type. WriteTo
 * encodes the seven fields under tags 0 to 6, and ReadFrom reads them back under the same tags.
 * Display prints them in that same order, each under its property name.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MagicWavePoolInfo : ProtocolStruct
    {
        /// <summary>
        /// Both strings start as String.Empty, so a new instance writes empty text rather than null
        /// unless a caller assigns null.
        /// </summary>
        private string _sSecCode = String.Empty;
        private string _sSecName = String.Empty;
        /// <summary>
        /// The prices are single-precision floats, so they carry about seven significant digits.
        /// </summary>
        private float _fNow;
        private float _fPreClose;
        private int _iStrongPoint;
        private int _iWaveType;
        private float _fTriggerPrice;

        public MagicWavePoolInfo() { }

        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }

        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        public float fPreClose
        {
            get { return _fPreClose; }
            set { _fPreClose = value; }
        }

        public int iStrongPoint
        {
            get { return _iStrongPoint; }
            set { _iStrongPoint = value; }
        }

        public int iWaveType
        {
            get { return _iWaveType; }
            set { _iWaveType = value; }
        }

        public float fTriggerPrice
        {
            get { return _fTriggerPrice; }
            set { _fTriggerPrice = value; }
        }

        #region Serialization
        /// <summary>
        /// Tags 0 to 6 follow the declaration order. Inserting a field in the middle means
        /// renumbering the fields after it here and in ReadFrom alike.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fNow, 2);
            _os.Write(fPreClose, 3);
            _os.Write(iStrongPoint, 4);
            _os.Write(iWaveType, 5);
            _os.Write(fTriggerPrice, 6);
        }

        /// <summary>
        /// Each Read is given the current property value and the tag, and its result is assigned
        /// back. A stream that was written with different tags would fill the wrong properties.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecCode = _is.Read(sSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fPreClose = _is.Read(fPreClose, 3, false);
            iStrongPoint = _is.Read(iStrongPoint, 4, false);
            iWaveType = _is.Read(iWaveType, 5, false);
            fTriggerPrice = _is.Read(fTriggerPrice, 6, false);
        }

        /// <summary>
        /// Fields appear in tag order, each under the same name as its property.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPreClose, "fPreClose");
            _ds.Display(iStrongPoint, "iStrongPoint");
            _ds.Display(iWaveType, "iWaveType");
            _ds.Display(fTriggerPrice, "fTriggerPrice");
        }
        #endregion Serialization
    }
}
