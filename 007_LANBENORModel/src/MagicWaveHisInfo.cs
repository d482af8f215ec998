/*
 * A flat protocol record of three ints: a date, a wave type and a strong point. It is encoded by
 * WriteTo under tags 0 to 2, decoded by ReadFrom from the same tags, and listed by Display under
 * each property's name.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MagicWaveHisInfo : ProtocolStruct
    {
        private int _iDate;
        private int _iWaveType;
        private int _iStrongPoint;

        public MagicWaveHisInfo() { }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public int iWaveType
        {
            get { return _iWaveType; }
            set { _iWaveType = value; }
        }

        public int iStrongPoint
        {
            get { return _iStrongPoint; }
            set { _iStrongPoint = value; }
        }

        #region Serialization
        /// <summary>
        /// The order and tags here pair with ReadFrom, so both methods must change together when a
        /// field is added or moved.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iDate, 0);
            _os.Write(iWaveType, 1);
            _os.Write(iStrongPoint, 2);
        }

        /// <summary>
        /// Each decoded value replaces the property through its setter, and each call passes false
        /// as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0, false);
            iWaveType = _is.Read(iWaveType, 1, false);
            iStrongPoint = _is.Read(iStrongPoint, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
            _ds.Display(iWaveType, "iWaveType");
            _ds.Display(iStrongPoint, "iStrongPoint");
        }
        #endregion Serialization
    }
}
