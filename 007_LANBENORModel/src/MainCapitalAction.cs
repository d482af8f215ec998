/*
 * A protocol record pairing a security code with a dictionary that maps int keys to
 * MainCapitalData values. Tag 0 holds the code and tag 1 holds the dictionary, both on encode and
 * on decode.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;


    public sealed class MainCapitalAction : ProtocolStruct
    {
        /// <summary>
        /// The code starts as String.Empty, so a new instance writes empty text.
        /// </summary>
        private string _sDtSecCode = String.Empty;
        /// <summary>
        /// The dictionary is null until it is assigned or decoded. Each value is itself a
        /// ProtocolStruct with its own tags.
        /// </summary>
        private Dictionary<int, MainCapitalData> _mCapital;

        public MainCapitalAction()
        {
        }

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public Dictionary<int, MainCapitalData> mCapital
        {
            get { return _mCapital; }
            set { _mCapital = value; }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(mCapital, 1);
        }

        /// <summary>
        /// Both fields are replaced by whatever the decode stream returns for tags 0 and 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            mCapital = _is.Read(mCapital, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(mCapital, "mCapital");
        }
        #endregion Serialization
    }
}
