/*
 * A request message carrying a security code, a K-line type held as an int, a start value and a
 * wanted count. It is encoded under tags 0 to 3, decoded from the same tags, and displayed under
 * each property's name.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainPositionKLineReq : ProtocolStruct
    {
        /// <summary>
        /// The code starts as String.Empty, so an unset request writes empty text.
        /// </summary>
        private string _sDtSecCode = String.Empty;
        /// <summary>
        /// The type is a plain int, so the code applies no range check to it.
        /// </summary>
        private int _eKLineType;
        /// <summary>
        /// Start and count are plain ints with no checks here. Zero or negative values go into the
        /// stream unchanged.
        /// </summary>
        private int _iStartxh;
        private int _iWantnum;

        public MainPositionKLineReq()
        {
        }

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public int eKLineType
        {
            get { return _eKLineType; }
            set { _eKLineType = value; }
        }

        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }

        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }


        #region Serialization
        /// <summary>
        /// The tag order must stay paired with ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(eKLineType, 1);
            _os.Write(iStartxh, 2);
            _os.Write(iWantnum, 3);
        }

        /// <summary>
        /// Each decoded value replaces its property through the setter.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            eKLineType = _is.Read(eKLineType, 1, false);
            iStartxh = _is.Read(iStartxh, 2, false);
            iWantnum = _is.Read(iWantnum, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(eKLineType, "eKLineType");
            _ds.Display(iStartxh, "iStartxh");
            _ds.Display(iWantnum, "iWantnum");
        }
        #endregion Serialization
    }
}
