/*
 * A protocol record of two floats, a net balance and a rise. They are encoded under tags 0 and 1,
 * decoded from the same tags, and displayed under their property names. These records serve as the
 * values in MainCapitalAction's dictionary.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainCapitalData : ProtocolStruct
    {
        private float _fNetBalance;
        private float _fRise;

        public MainCapitalData()
        {
        }

        public float fNetBalance
        {
            get { return _fNetBalance; }
            set { _fNetBalance = value; }
        }

        public float fRise
        {
            get { return _fRise; }
            set { _fRise = value; }
        }

        #region Serialization
        /// <summary>
        /// Tag 0 is net balance and tag 1 is rise, matching ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(fNetBalance, 0);
            _os.Write(fRise, 1);
        }

        /// <summary>
        /// Decoded values replace both floats through their setters.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            fNetBalance = _is.Read(fNetBalance, 0, false);
            fRise = _is.Read(fRise, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(fNetBalance, "fNetBalance");
            _ds.Display(fRise, "fRise");
        }
        #endregion Serialization
    }
}
