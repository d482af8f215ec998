/*
 * A protocol message that carries two lists of MagicWavePoolInfo entries, a red one and a green
 * one, together with an int date. WriteTo encodes the three fields under tags 0, 1 and 2, ReadFrom
 * decodes the same tags back into the properties, and Display appends each field under its name.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MagicWaveHisByDateRsp : ProtocolStruct
    {
        /// <summary>
        /// Both lists stay null until they are set or read from a stream, and WriteTo passes them
        /// on unchanged.
        /// </summary>
        private List<MagicWavePoolInfo> _vRedMagicWavePoolInfo;
        private List<MagicWavePoolInfo> _vGreenMagicWavePoolInfo;
        private int _iDate;

        public MagicWaveHisByDateRsp() { }

        public List<MagicWavePoolInfo> vRedMagicWavePoolInfo
        {
            get { return _vRedMagicWavePoolInfo; }
            set { _vRedMagicWavePoolInfo = value; }
        }

        public List<MagicWavePoolInfo> vGreenMagicWavePoolInfo
        {
            get { return _vGreenMagicWavePoolInfo; }
            set { _vGreenMagicWavePoolInfo = value; }
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        #region Serialization
        /// <summary>
        /// The tag numbers here must match the ones in ReadFrom, or a decoded message puts values
        /// into the wrong fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vRedMagicWavePoolInfo, 0);
            _os.Write(vGreenMagicWavePoolInfo, 1);
            _os.Write(iDate, 2);
        }

        /// <summary>
        /// Each Read call gets the field's current value and its tag, and its result is assigned
        /// back to the property; every call passes false as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vRedMagicWavePoolInfo = _is.Read(vRedMagicWavePoolInfo, 0, false);
            vGreenMagicWavePoolInfo = _is.Read(vGreenMagicWavePoolInfo, 1, false);
            iDate = _is.Read(iDate, 2, false);
        }

        /// <summary>
        /// Fields are shown in the same order as their tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vRedMagicWavePoolInfo, "vRedMagicWavePoolInfo");
            _ds.Display(vGreenMagicWavePoolInfo, "vGreenMagicWavePoolInfo");
            _ds.Display(iDate, "iDate");
        }

        #endregion Serialization
    }
}
