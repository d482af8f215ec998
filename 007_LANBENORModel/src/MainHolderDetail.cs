/*
 * A protocol row with a date string, a date description string, and two floats for rate and price.
 * It is encoded under tags 0 to 3, decoded from the same tags, and displayed under each property's
 * name. MainHolder keeps a list of these rows.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Text;
    using LANBENOR.Core.Protocol;


    public sealed class MainHolderDetail : ProtocolStruct
    {
        /// <summary>
        /// The date is kept as text, not as a number, and both strings start as String.Empty.
        /// </summary>
        private string _sDate = String.Empty;
        private string _sDateDesc = String.Empty;
        private float _fRate;
        private float _fPrice;

        public MainHolderDetail()
        {
        }

        public string sDate
        {
            get { return _sDate; }
            set { _sDate = value; }
        }

        public string sDateDesc
        {
            get { return _sDateDesc; }
            set { _sDateDesc = value; }
        }

        public float fRate
        {
            get { return _fRate; }
            set { _fRate = value; }
        }

        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }

        #region Serialization
        /// <summary>
        /// The tag order matches ReadFrom: 0 date, 1 description, 2 rate, 3 price.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDate, 0);
            _os.Write(sDateDesc, 1);
            _os.Write(fRate, 2);
            _os.Write(fPrice, 3);
        }

        /// <summary>
        /// Decoded values replace the properties through their setters.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            sDateDesc = _is.Read(sDateDesc, 1, false);
            fRate = _is.Read(fRate, 2, false);
            fPrice = _is.Read(fPrice, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDate, "sDate");
            _ds.Display(sDateDesc, "sDateDesc");
            _ds.Display(fRate, "fRate");
            _ds.Display(fPrice, "fPrice");
        }

        #endregion Serialization
    }
}
